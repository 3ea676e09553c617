// Stand-in for the Figgle package, which is not served here: renders through Debian's figlet.
using System.Diagnostics;

namespace Figgle;
public class FiggleFonts
{
    public static FiggleFonts Slant { get; } = new();

    public string Render(string text) => Process.Start(new ProcessStartInfo("figlet", ["-f", "slant", text]) { RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
}
