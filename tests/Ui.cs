using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CB_Database_3._3;
using ExampleHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CB_Database.Tests
{
	/// <summary>Runs the setup through the start as the example host does, with a script on the setup dialog.
	/// Message boxes are read and answered from a timer; the scripts run beside it (a Mono timer doesn't tick within its own tick).</summary>
	internal static class Ui
	{
		internal static readonly List<string> Messages = new List<string>();
		internal static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
		// The script for a dialog that the setup dialog opens
		internal static Action<Form> Nested;

		internal static bool Setup(DatabaseExporter exporter, Action<Form> script, bool expressActivated = false)
		{
			// Answers is not cleared, so unused answers carry into the next call.
			Messages.Clear();
			Form dialog = null;
			Exception failure = null;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (sender, e) =>
				{
					if (0 == Application.OpenForms.Count) return;
					Form top = Application.OpenForms[Application.OpenForms.Count - 1];
					FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (null != text)
					{
						Messages.Add((string)text.GetValue(top));
						// With no queued answer, each message box gets OK.
						top.DialogResult = (0 < Answers.Count) ? Answers.Dequeue() : DialogResult.OK;
					}
					else if (null != dialog && top != dialog && null != Nested && top.Visible)
					{
						Action<Form> nested = Nested;
						// Cleared before running so the nested script runs only once.
						Nested = null;
						// BeginInvoke lets the tick return before the script runs, so the timer
						// keeps ticking and answers message boxes the script raises.
						top.BeginInvoke((Action)(() => { try { nested(top); } catch (Exception exception) { failure = exception; top.Close(); } }));
					}
					else if (null == dialog && top.Visible && !Get<Timer>(top, "timerLoadConnect").Enabled)
					{
						dialog = top;
						top.BeginInvoke((Action)(() =>
						{
							try { script(top); } catch (Exception exception) { failure = exception; }
							// Without a result the dialog would stay open and Setup would never
							// return.
							if (DialogResult.None == top.DialogResult) top.DialogResult = DialogResult.Cancel;
						}));
					}
				};
				timer.Start();
				bool result = exporter.Setup(Program.Exporters, new Job(), Program.ReleaseData, new HostApplication { IsActivated = expressActivated });
				if (null != failure) throw new Exception("In the dialog: " + failure.Message, failure);
				return result;
			}
		}

		internal static T Find<T>(Form form, string name) where T : Control
		{
			// Searches child controls too; throws if nothing has that name.
			return (T)form.Controls.Find(name, true)[0];
		}

		internal static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		internal static void Click(Form form, string name)
		{
			Find<Button>(form, name).PerformClick();
		}
	}
}
