// Stand-in for the phone platform: the font weight type that the XAML type information names.
namespace Windows.UI.Text
{
    public struct FontWeight
    {
    }
}
