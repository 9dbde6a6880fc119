// Stand-in for Windows' Notepad (メモ帳), which Linux lacks, for SchoolHistory's ファイル出力 under
// Mono. Its window is titled "無題 - メモ帳" and is registered with the user32.dll stand-in
// (user32.c) as class Notepad, its text box as that window's Edit child. Each WM_CHAR posted to
// the Edit is typed into the text box, in order, and the Edit's registered text follows the
// text box. The windows are unregistered on close.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

class Notepad : Form
{
    const int WM_CHAR = 0x0102;
    static readonly string Folder = Path.Combine(Path.GetTempPath(), "user32-stub");
    readonly TextBox edit = new TextBox { Multiline = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
    readonly long window, editWindow;
    long read;

    Notepad()
    {
        Text = "無題 - メモ帳";
        ClientSize = new System.Drawing.Size(480, 320);
        Controls.Add(edit);
        window = Handle.ToInt64();
        editWindow = edit.Handle.ToInt64();
        Directory.CreateDirectory(Folder);
        // A handle may be one that an ended window had, so its old queue is dropped.
        File.Delete(Path.Combine(Folder, editWindow + ".msg"));
        // The Edit is registered first, so that it is there once FindWindowEx finds its parent.
        Register(editWindow, "Edit", window, "");
        Register(window, "Notepad", 0, Text);

        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate { ReadMessages(); };
        timer.Start();
        FormClosed += delegate
        {
            timer.Stop();
            foreach (string name in new[] { window.ToString(), editWindow.ToString(), editWindow + ".msg" })
                File.Delete(Path.Combine(Folder, name));
        };
    }

    static void Register(long handle, string className, long parent, string text)
    {
        string path = Path.Combine(Folder, handle.ToString());
        File.WriteAllText(path + ".tmp", className + "\n" + parent + "\n" + Process.GetCurrentProcess().Id + "\n" + text);
        if (File.Exists(path))
            File.Replace(path + ".tmp", path, null);
        else
            File.Move(path + ".tmp", path);
    }

    void ReadMessages()
    {
        string path = Path.Combine(Folder, editWindow + ".msg");
        if (!File.Exists(path))
            return;
        byte[] bytes;
        using (FileStream queue = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            queue.Seek(read, SeekOrigin.Begin);
            bytes = new byte[queue.Length - read];
            queue.Read(bytes, 0, bytes.Length);
        }
        // Only whole lines are taken; a line still being written is read at the next tick.
        int whole = Array.LastIndexOf(bytes, (byte)'\n') + 1;
        if (whole == 0)
            return;
        read += whole;
        StringBuilder typed = new StringBuilder();
        foreach (string line in Encoding.ASCII.GetString(bytes, 0, whole).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string[] message = line.Split(' ');
            if (int.Parse(message[0]) == WM_CHAR)
                typed.Append((char)long.Parse(message[1]));
        }
        edit.AppendText(typed.ToString());
        Register(editWindow, "Edit", window, edit.Text);
    }

    [STAThread]
    static void Main()
    {
        Application.Run(new Notepad());
    }
}
