using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Nice.Tests.ControlUnits
{
	/// <summary>
	/// Answers the modal dialogs a job opens, in order: each new dialog (a form or a message box
	/// that comes up over the others) is handed to the next answer, which closes it. A timer on the
	/// test's thread keeps ticking inside the dialogs' loops. Only the newest answerer answers;
	/// one with no answers left cancels what comes, so an unexpected dialog fails the test
	/// instead of hanging it.
	/// </summary>
	internal class DialogAnswerer : IDisposable
	{
		private Queue<Action<Form>> answers;
		private Timer timer = new Timer();
		private Form last;
		private static readonly List<DialogAnswerer> active = new List<DialogAnswerer>();

		public List<string> Seen = new List<string>();

		public DialogAnswerer(params Action<Form>[] answers)
		{
			this.answers = new Queue<Action<Form>>(answers);
			timer.Interval = 50;
			timer.Tick += Tick;
			timer.Start();
			active.Add(this);
		}

		public int Left
		{
			get { return answers.Count; }
		}

		private void Tick(object sender, EventArgs e)
		{
			if (Application.OpenForms.Count == 0 || active[active.Count - 1] != this)
				return;
			Form top = Application.OpenForms[Application.OpenForms.Count - 1];
			if (top == last || !top.Visible || !top.Modal)
				return;
			last = top;
			Seen.Add(top.GetType().Name);
			if (answers.Count > 0)
				answers.Dequeue()(top);
			else
				top.DialogResult = DialogResult.Cancel;
		}

		public static Action<Form> Reply(DialogResult result)
		{
			return f => f.DialogResult = result;
		}

		public static readonly Action<Form> Ok = Reply(DialogResult.OK);

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
			active.Remove(this);
		}
	}
}
