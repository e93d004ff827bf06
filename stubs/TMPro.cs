// Stand-in for TextMesh Pro: a text holds only its string.
namespace TMPro;

public class TextMeshProUGUI
{
    public string text;
}
