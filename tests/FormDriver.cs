using System;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Reaches a form's designer fields and handlers as its own events would.</summary>
    internal static class FormDriver
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, Any).GetValue(form);

        public static object Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, Any).Invoke(form, args);

        public static void Click(object form, string handler) => Call(form, handler, form, EventArgs.Empty);
    }
}
