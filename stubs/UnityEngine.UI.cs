// Stand-in for Unity's UI Image.
namespace UnityEngine.UI;
public class Image : Behaviour { }
