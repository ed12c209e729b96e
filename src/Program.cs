/*
 * Enables visual styles and GDI text rendering, runs Form1 until it closes, then saves the shared
 * user settings so changes made while it ran persist.
 */
namespace X_StreamLoader
{
    internal static class Program
    {
        [global::System.STAThread]
        private static void Main()
        {
            global::System.Windows.Forms.Application.EnableVisualStyles();
            global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            global::System.Windows.Forms.Application.Run(new Form1());
            global::X_StreamLoader.My.MySettingsProperty.Settings.Save();
        }
    }
}
