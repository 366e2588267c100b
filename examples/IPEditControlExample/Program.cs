/*
 * The handler is attached before IPText is set, so the first assignment shows whether setting
 * IPText raises IPTextChanged. The first command-line argument, if given, replaces the default
 * address.
 */
using System;
using System.Windows.Forms;
using KittingIPEditControl;

// A form with one IPEditControl: sets IPText, then prints what IPText and IPTextValidate() give.
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        var form = new Form { Text = "IPEditControl example", Width = 320, Height = 120 };
        var ipBox = new IPEditControl { Left = 20, Top = 20 };
        form.Controls.Add(ipBox);
        ipBox.IPTextChanged += (s, e) => Console.WriteLine("IPTextChanged: " + ipBox.IPText);
        ipBox.IPText = args.Length > 0 ? args[0] : "192.168.1.10";
        Console.WriteLine("IPText: " + ipBox.IPText);
        Console.WriteLine("IPTextValidate(): " + ipBox.IPTextValidate());
        Application.Run(form);
    }
}
