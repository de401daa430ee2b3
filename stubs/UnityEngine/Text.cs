// Stands in for the Unity engine's UI text: it is the screen, each non-empty text set is a line on stdout.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown = "";
        public Color color;

        public string text
        {
            get => shown;
            set
            {
                shown = value ?? "";
                if (shown != "")
                {
                    System.Console.WriteLine(shown);
                }
            }
        }
    }
}
