// Stand-in for Unity's UI text: the string it shows
namespace UnityEngine.UI;

public class Text
{
    public string text;
}
