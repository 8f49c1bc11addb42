// The other part of TwoSeeAnaly, missing from the repository: Descriptor(id) reads the
// obfuscator's string table (same ids as the other analysers). It decodes nothing: it gives the
// stable token of the elvaDex table, "s" + id, never the hidden text.
namespace elvaDex.ChartAllSee.K3
{
	internal partial class TwoSeeAnaly
	{
		private static string Descriptor(int id)
		{
			return fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(id);
		}
	}
}
