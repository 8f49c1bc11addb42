// Hidden-string table of dradaVia (the obfuscator's own table is not in the repo). It decodes
// nothing: each id gives the stable token "s" + id, never the hidden text. Its callers therefore
// get tokens where they had texts: GameInitialization's number separators (2250, 2256),
// PlaySounds' sound folder and file format (2188, 2224: no sound file is found, so nothing
// plays), GetPlanTestPositionList's name suffix (2514: no position name matches, the list is
// empty) and FileHelper's checksum byte format (2242: every byte gives the literal "s2242").
namespace fSxStKlmqHyEdGRUYu
{
    internal static class m4bpguG5abU260W8Ln
    {
        internal static string iAGT7PZUW(int id)
        {
            return "s" + id;
        }
    }
}
