/*
 * Checks that every public static Bitmap or byte[] property on Resource returns non-null with
 * Culture set to null and to de-DE, then that three ResourcesGetter members are Bitmaps.
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Resources;
using Xunit;

public class ResourcesTests
{
    [Fact]
    public void EveryPropertyReadsItsEntryInAnyCulture()
    {
        var properties = typeof(Resource).GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.PropertyType == typeof(Bitmap) || p.PropertyType == typeof(byte[])).ToList();
        // Adding or removing such a property on Resource breaks this count.
        Assert.Equal(39, properties.Count);
        try
        {
            foreach (var culture in new[] { null, new CultureInfo("de-DE") })
            {
                Resource.Culture = culture;
                foreach (var property in properties)
                    Assert.True(property.GetValue(null) != null, property.Name);
            }
        }
        finally
        {
            // Culture is static shared state, so it is reset even when an assertion fails.
            Resource.Culture = null;
        }
        Assert.IsType<Bitmap>(ResourcesGetter.Loading);
        Assert.IsType<Bitmap>(ResourcesGetter.SplashLoading);
        Assert.IsType<Bitmap>(ResourcesGetter.CustomColor);
    }
}
