using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrivaRix.Tests
{
    /// <summary>
    /// Reaches the program's controls and handlers, its databases and its answer dialogs.
    /// </summary>
    internal static class Helpers
    {
        static Helpers()
        {
            DbLayer.Init("PrivaRix.Properties.Settings");
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        public static void PressEnter(object control, string textBox, string text)
        {
            Field<TextBox>(control, textBox).Text = text;
            Call(control, textBox + "_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// Runs the given SQL with @p0, @p1... on the database of the named connection string.
        /// </summary>
        public static void Sql(string connection, string sql, params object[] values)
        {
            string cs = System.Configuration.ConfigurationManager.ConnectionStrings["PrivaRix.Properties.Settings." + connection].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                conn.Open();
                using (SqlCommand comm = new SqlCommand(sql, conn))
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        comm.Parameters.AddWithValue("@p" + i, values[i]);
                    }
                    comm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The FormInfoMessages that the last Answers closed.
        /// </summary>
        public static List<FormInfoMessage> Dialogs = new List<FormInfoMessage>();

        /// <summary>
        /// Runs the action and reads and closes every FormInfoMessage it opens: text and colour
        /// (a message box: its text, no colour).
        /// </summary>
        public static List<Tuple<string, Color>> Answers(Action action)
        {
            var answers = new List<Tuple<string, Color>>();
            Dialogs.Clear();
            using (Timer t = new Timer())
            {
                t.Interval = 100;
                t.Tick += (s, e) =>
                {
                    foreach (FormInfoMessage f in Application.OpenForms.OfType<FormInfoMessage>().ToList())
                    {
                        Label label = Field<Label>(f, "labelMessage");
                        answers.Add(Tuple.Create(label.Text, label.ForeColor));
                        Dialogs.Add(f);
                        f.Close();
                    }
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        answers.Add(Tuple.Create(Field<string>(f, "msgbox_text"), Color.Empty));
                        f.Close();
                    }
                };
                t.Start();
                action();
            }
            return answers;
        }

        /// <summary>
        /// Hosts a user control in a shown form, as FormMain does.
        /// </summary>
        public static Form Host(Control control)
        {
            Form form = new Form();
            form.ClientSize = new Size(900, 560);
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return form;
        }
    }
}
