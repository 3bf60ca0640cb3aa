// Stand-in for Unity's UI: only the members that src/ and the example call.
namespace UnityEngine.UI;

public class Image : Component { public Sprite sprite; }
public class Text : Component { public string text; }
