// Stand-in for the Android native +1 button plug-in, which is not on these machines: it keeps what
// it is given and logs Show, Hide, Refresh and its position; no native button is drawn.
using UnityEngine;

public enum AN_PlusBtnSize { SIZE_STANDARD }
public enum AN_PlusBtnAnnotation { ANNOTATION_BUBBLE }

public class AN_PlusButton
{
    public readonly string url;
    public readonly AN_PlusBtnSize size;
    public readonly AN_PlusBtnAnnotation annotation;
    public TextAnchor gravity;

    public AN_PlusButton(string url, AN_PlusBtnSize size, AN_PlusBtnAnnotation annotation)
    {
        this.url = url;
        this.size = size;
        this.annotation = annotation;
    }

    public void SetGravity(TextAnchor gravity) => this.gravity = gravity;
    public void SetPosition(int x, int y) => Debug.Log("+1 button at " + x + "," + y);
    public void Show() => Debug.Log("+1 button shown");
    public void Hide() => Debug.Log("+1 button hidden");
    public void Refresh() => Debug.Log("+1 button refreshed");
}
