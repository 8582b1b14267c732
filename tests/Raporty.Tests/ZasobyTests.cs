/*
 * Checks that the Raporty assembly's embedded resources load: a string resource, an image
 * resource, and the serialized image list of the FmRaporty form.
 */
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using SelroTro.Raporty;
using Xunit;

namespace Raporty.Tests
{
    public class ZasobyTests
    {
        [Fact]
        public void Zasoby_WczytujaSieZPodzespolu()
        {
            Assembly podzespol = typeof(QueriesForSelects).Assembly;
            // Reads a static non-public property from a resource class in the
            // SelroTro.Raporty.Properties namespace of the assembly.
            object Zasob(string klasa, string nazwa) => podzespol.GetType("SelroTro.Raporty.Properties." + klasa)
                .GetProperty(nazwa, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

            Assert.Equal("Uwaga", Zasob("StringResources", "Uwaga"));
            Assert.NotNull(Zasob("Resources", "tick"));
            // Opens the FmRaporty form's resources and rebuilds its image list from the stored
            // stream, which must contain one image.
            object strumien = new ResourceManager("SelroTro.Raporty.FmRaporty", podzespol).GetObject("imageList1.ImageStream");
            using (ImageList lista = new ImageList { ImageStream = (ImageListStreamer)strumien })
            {
                Assert.Equal(1, lista.Images.Count);
            }
        }
    }
}
