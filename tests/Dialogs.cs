using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Answers the modal dialogs that a test's clicks open, from a timer that ticks inside their
/// message loops: message boxes are noted and answered with the button named answer, or with
/// their only button; any other dialog is handed, once, to handle.
/// </summary>
public class Dialogs : IDisposable
{
    public readonly List<string> Messages = new List<string>();
    readonly HashSet<Form> answered = new HashSet<Form>();
    readonly Timer timer = new Timer();

    public Dialogs(string answer, Action<Form> handle)
    {
        timer.Interval = 100;
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Modal || !form.Visible || !answered.Add(form)) { continue; }
                // Answered from the dialog's own loop: a dialog opened inside a tick would not see
                // the timer tick again.
                form.BeginInvoke(new Action(() =>
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        Button[] buttons = form.Controls.OfType<Button>().ToArray();
                        (buttons.FirstOrDefault(b => b.Text == answer) ?? buttons[0]).PerformClick();
                    }
                    else
                    {
                        handle(form);
                    }
                }));
            }
        };
        timer.Start();
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    public void Dispose()
    {
        timer.Dispose();
    }
}
