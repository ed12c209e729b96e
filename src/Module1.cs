namespace X_StreamLoader
{
    internal static class Module1
    {
        /// <summary>Gives a RichTextBox a context menu with Copy, Select All and Clear.</summary>
        public static void AddContextMenu(global::System.Windows.Forms.RichTextBox rtb)
        {
            var menu = new global::System.Windows.Forms.ContextMenu();
            menu.MenuItems.Add("Copy", (sender, e) => rtb.Copy());
            menu.MenuItems.Add("Select All", (sender, e) => rtb.SelectAll());
            menu.MenuItems.Add("Clear", (sender, e) => rtb.Clear());
            rtb.ContextMenu = menu;
        }
    }
}
