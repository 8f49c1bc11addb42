using System.Collections.Generic;
using System.IO;
using elreTra;
using Newtonsoft.Json;
using Xunit;

namespace elreTraTests
{
    public class BaseTests
    {
        [Fact]
        public void Advert_file_gives_pictures_by_name_and_in_rotation()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, JsonConvert.SerializeObject(new[]
                {
                    new AdverImgItem { ImgName = "a", ImgSource = new byte[] { 1 }, FileUri = "http://a" },
                    new AdverImgItem { ImgName = "tip", TipText = "text only" },
                    new AdverImgItem { ImgName = "b", ImgSource = new byte[] { 2 }, FileUri = "http://b" }
                }));
                IBase adverts = new Base();

                KeyValuePair<byte[], string> b = adverts.GetImgByte(file, "b");
                Assert.Equal(new byte[] { 2 }, b.Key);
                Assert.Equal("http://b", b.Value);
                Assert.Equal(new byte[] { 1 }, adverts.GetImgByte(file, null).Key);
                Assert.Null(adverts.GetImgByte(file, "none").Key);
                Assert.Null(adverts.GetImgByte(file + ".missing", "a").Key);

                AdverImgList pictures = adverts.GetAdverImgList(file);
                Assert.Equal(2, pictures.Count);
                AdverImgItem first = pictures.GetNext(null);
                Assert.Equal("a", first.ImgName);
                Assert.Equal("b", pictures.GetNext(first).ImgName);
                Assert.Same(first, pictures.GetNext(pictures.GetNext(first)));
                Assert.Equal("text only", Assert.Single(adverts.GetAdverTextList(file)).TipText);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
