// Test harness: starts the stand-in server on a free local port, points INSUConfigure.ini beside DordaVik.dll at it,
// gives the card stand-in its own card file, calls InsuBusiness as the HIS does, and answers the plug-in's dialogs
// as a cashier would (a WinForms timer finds the open form, fills its fields and clicks its button).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using StandInServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DordaVik.Tests
{
    public sealed class StandIns : IDisposable
    {
        public readonly Server Server;
        public readonly string Dir;
        public readonly List<string> Messages = new List<string>();   // texts of the message boxes the plug-in showed

        public StandIns()
        {
            Dir = Path.Combine(Path.GetTempPath(), "dordavik-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Server = Server.Start(0, Path.Combine(Dir, "standin.db"), true);
            string ini = "ip=" + Url + "\r\nauthorization=test\r\n";
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(typeof(InsuBusiness).Assembly.Location), "INSUConfigure.ini"),
                "[HIS]\r\nurl=his\r\n" + ini + "[INSU]\r\nurl=insu\r\n" + ini);
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(InsuBusiness).Assembly.Location), "card.xml"), CardFile);
            Environment.SetEnvironmentVariable("MEDICARE_CARD_FILE", CardFile);
            Environment.SetEnvironmentVariable("MEDICARE_DATA_DIR", Dir);
        }

        public string Url { get { return "http://127.0.0.1:" + Server.Port; } }
        public string CardFile { get { return Path.Combine(Dir, "card.xml"); } }

        public void Dispose()
        {
            Server.Stop();
            Directory.Delete(Dir, true);
        }

        // Runs call with Dir as the working directory (MONO_IOMAP maps the plug-in's D:\MLDR to Dir/D:/MLDR).
        public JObject InDir(Func<JObject> call)
        {
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Dir;
            try { return call(); }
            finally { Environment.CurrentDirectory = cwd; }
        }

        // Adds one row of the platform's settlement table (the columns 09010051 stores) with exactly the given columns.
        public long Settlement(object columns)
        {
            return Server.Db.InsertObject("BS_MedInsuSettlement", JObject.FromObject(columns));
        }

        // Sets one field of the card stand-in's card file.
        public void Card(string field, string value)
        {
            var doc = System.Xml.Linq.XDocument.Load(CardFile);
            doc.Root.Element(field).Value = value;
            doc.Save(CardFile);
        }

        // The HIS's input: session, interfaceinfo (the centre on this server), businessType and params[0].
        public JObject Input(string businessType, object param, object insuAdmObj = null)
        {
            return JObject.FromObject(new
            {
                session = new[] { new { hospID = "1", userCode = "u01", userName = "收费员", locID = "10", locDesc = "收费处", groupID = "1", userID = "u01" } },
                interfaceinfo = new { ID = "1", HospitalDr = "1", HospitalName = "示例医院", InterfaceID = "BJSX", CenterURL = Url + "/center", CenterURL2 = "", AreaCode = "110100", DLLName = "", HospitalNO = "H41010200001" },
                businessType,
                operationType = "",
                partialFlag = "N",
                @params = new[] { param ?? new object() },
                insuAdmObj = insuAdmObj ?? new object()
            });
        }

        // Calls one InsuBusiness method as the host does; each dialog named in answers is answered when it opens,
        // message boxes are read and closed.
        public JObject Call(string method, JObject input, params Answer[] answers)
        {
            string reply = Cashier(() => (string)typeof(InsuBusiness).GetMethod(method).Invoke(new InsuBusiness(), new object[] { input.ToString() }), answers);
            return reply.StartsWith("{") ? JObject.Parse(reply) : new JObject { ["text"] = reply };
        }

        public string Cashier(Func<string> call, params Answer[] answers)
        {
            var queue = new List<Answer>(answers);
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !seen.Add(f)) continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(MessageText(f));
                        f.BeginInvoke(new Action(f.Close));
                        continue;
                    }
                    Answer a = queue.FirstOrDefault(x => x.Form == f.GetType().Name);
                    if (a == null) { f.BeginInvoke(new Action(f.Close)); continue; }
                    queue.Remove(a);
                    f.BeginInvoke(new Action(() => a.Act(f)));
                }
            };
            timer.Start();
            try { return call(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        private static string MessageText(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? box.Text : (string)text.GetValue(box);
        }
    }

    // How a cashier answers one dialog: the form's type name and what to do in it.
    public sealed class Answer
    {
        public readonly string Form;
        public readonly Action<Form> Act;

        public Answer(string form, Action<Form> act)
        {
            Form = form;
            Act = act;
        }

        public static Answer Click(string form, string button, params string[] fields)
        {
            return new Answer(form, f =>
            {
                for (int i = 0; i + 1 < fields.Length; i += 2) Find(f, fields[i]).Text = fields[i + 1];
                Press(f, button);
            });
        }

        // Clicks the named button of the form, after the form has handled its pending messages.
        public static void Press(Form f, string button)
        {
            Application.DoEvents();
            ((IButtonControl)Find(f, button)).PerformClick();
        }

        public static Control Find(Form f, string name)
        {
            Control[] c = f.Controls.Find(name, true);
            Assert.True(c.Length > 0, f.GetType().Name + " has no control " + name);
            return c[0];
        }
    }
}
