namespace cyneRio
{
    /// <summary>
    /// A System.Drawing.Graphics for measuring text width (FunHelper.GetStrSize), drawn on a
    /// one-pixel bitmap.
    /// </summary>
    internal class NewGraphics
    {
        internal System.Drawing.Graphics GetGraphics
        {
            get { return System.Drawing.Graphics.FromImage(new System.Drawing.Bitmap(1, 1)); }
        }
    }
}
