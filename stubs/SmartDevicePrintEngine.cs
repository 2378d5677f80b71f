// Stand-in for SmartDevicePrintEngine, a library for portable serial printers that can't be had
// here. A page is a grid of characters: text lands at its column and row and is cut at the page's
// right edge; a column or row outside the page throws. AddToPreview keeps the page; Print appends
// the kept pages' lines to the file named by Port (a relative name lies beside the program), and
// Preview shows them in a window in a fixed-width font.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public class SmartDevicePrintEngine : IDisposable
{
    private char[][] sayfa = new char[0][];
    private List<string> satirlar = new List<string>();

    public string Port { get; set; }

    public void CreatePage(int sutunSayisi, int satirSayisi)
    {
        sayfa = new char[satirSayisi][];
        for (int i = 0; i < satirSayisi; i++)
            sayfa[i] = new string(' ', sutunSayisi).ToCharArray();
    }

    public void NewPage()
    {
        CreatePage(sayfa.Length == 0 ? 0 : sayfa[0].Length, sayfa.Length);
    }

    public void WriteToLogicalPage(int sutun, int satir, string metin)
    {
        if (satir < 0 || satir >= sayfa.Length || sutun < 0 || sutun >= sayfa[satir].Length)
            throw new ArgumentOutOfRangeException("sutun", "Sayfanın dışında: " + sutun + ", " + satir);
        for (int i = 0; i < metin.Length && sutun + i < sayfa[satir].Length; i++)
            sayfa[satir][sutun + i] = metin[i];
    }

    public void AddToPreview()
    {
        foreach (char[] satir in sayfa)
            satirlar.Add(new string(satir).TrimEnd());
    }

    public void Print()
    {
        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Port), string.Join(Environment.NewLine, satirlar.ToArray()) + Environment.NewLine);
    }

    public void Preview()
    {
        Form pencere = new Form();
        pencere.Text = "Önizleme";
        pencere.ClientSize = new Size(240, 268);
        TextBox metin = new TextBox();
        metin.Multiline = true;
        metin.ReadOnly = true;
        metin.ScrollBars = ScrollBars.Both;
        metin.WordWrap = false;
        metin.Dock = DockStyle.Fill;
        metin.Font = new Font(FontFamily.GenericMonospace, 8F);
        metin.Text = string.Join(Environment.NewLine, satirlar.ToArray());
        pencere.Controls.Add(metin);
        pencere.Show();
    }

    public void Dispose()
    {
    }
}
