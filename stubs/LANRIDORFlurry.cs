// Stand-in for the analytics service's wrapper: writes each event to standard output instead of sending it.
public class LANRIDORFlurry : UnityEngine.MonoBehaviour
{
    public void pSetEventKeyVal(string key, string value) => System.Console.WriteLine($"analytics: {key} = {value}");
}
