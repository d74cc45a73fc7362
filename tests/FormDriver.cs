using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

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

        /// <summary>Types into the label editor that the list or tree has opened (Mono's own) and presses Enter.</summary>
        public static void TypeLabel(Control list, string text)
        {
            object items = list is ListView ? typeof(ListView).GetField("item_control", Any).GetValue(list) : list;
            var editor = (TextBox)items.GetType().GetField("edit_text_box", Any)?.GetValue(items);
            Assert.True(editor != null && editor.Visible, "no label is being edited");
            editor.Text = text;
            typeof(TextBox).GetMethod("OnKeyDown", Any).Invoke(editor, new object[] { new KeyEventArgs(Keys.Enter) });
        }
    }
}
