/*
 * Helpers through which the tests drive WinForms windows. They read private fields and call
 * private methods by reflection, and click buttons while closing every window the click opens.
 * Test parallelization is turned off for the whole assembly because the tests share
 * ProgramSettings.Default, the device port and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static class Ui
{
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    // Runs the action and then pumps messages until done says so; every message box or form that opens
    // meanwhile is closed, and its text (a form: its type name) is returned.
    public static List<string> Run(Action action, Func<List<string>, bool> done = null)
    {
        List<string> seen = new List<string>();
        // Windows already open, such as the form under test, are left alone; only windows opened
        // later are recorded and closed.
        List<Form> before = Application.OpenForms.Cast<Form>().ToList();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            // The list is copied before the loop because closing a form removes it from
            // Application.OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().Except(before).ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", Any);
                // A window with a msgbox_text field is recorded by that text, and any other window
                // by its type name.
                seen.Add(text != null ? (string) text.GetValue(form) : form.GetType().Name);
                form.Close();
            }
        };
        timer.Start();
        try
        {
            action();
            DateTime end = DateTime.Now.AddSeconds(30);
            // With no done condition, Run returns right after the action. Otherwise it keeps
            // pumping messages so the timer can fire, for at most 30 seconds, and then returns
            // whatever it has seen.
            while (done != null && !done(seen) && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
        finally
        {
            // Disposing the timer stops it from closing windows in later tests.
            timer.Dispose();
        }
        return seen;
    }

    public static List<string> Click(Form form, string button, Func<List<string>, bool> done = null)
    {
        return Run(() => Get<Button>(form, button).PerformClick(), done);
    }

    public static T Get<T>(object target, string field)
    {
        // A field name that does not exist makes GetField return null, so this throws a
        // NullReferenceException.
        return (T) target.GetType().GetField(field, Any).GetValue(target);
    }

    public static object Call(object target, string method, params object[] args)
    {
        try
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            // The exception thrown inside the called method is rethrown, so tests see its own type
            // rather than TargetInvocationException.
            throw e.InnerException;
        }
    }
}
