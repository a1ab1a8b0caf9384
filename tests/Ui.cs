using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MessageComposition.Dialogs.Tests
{
	/// <summary>
	/// Drives the real dialogs the way a user does: WinForms timers act on a dialog once it is up,
	/// while its modal loop runs.
	/// </summary>
	internal static class Ui
	{
		private static Exception s_failure;

		public static readonly string SettingsFolder = Path.Combine(Path.GetTempPath(), "dialogs-tests-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Points the application-data folder, where the tracking cache is stored, at this run's
		/// own folder.
		/// </summary>
		public static void UseOwnSettingsFolder()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", SettingsFolder);
		}

		/// <summary>
		/// Shows the dialog modally, runs the steps once it is visible, and gives its result.
		/// </summary>
		public static DialogResult ShowDialog(Form dialog, Action steps)
		{
			WhenShown(form => form == dialog, form => steps());
			DialogResult result = dialog.ShowDialog();
			ThrowIfFailed();
			return result;
		}

		/// <summary>
		/// Runs the steps on the first visible form of type T, for a dialog that the library opens.
		/// </summary>
		public static void WhenShown<T>(Action<T> steps) where T : Form
		{
			WhenShown(form => form is T, form => steps((T)form));
		}

		public static void WhenShown(Func<Form, bool> match, Action<Form> steps)
		{
			var timer = new Timer { Interval = 20 };
			timer.Tick += (s, e) =>
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
				if (form == null)
					return;

				timer.Dispose();
				try
				{
					steps(form);
				}
				catch (Exception ex)
				{
					s_failure = ex;
					foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
						open.Close();
				}
			};
			timer.Start();
		}

		public static void ThrowIfFailed()
		{
			Exception failure = s_failure;
			s_failure = null;
			if (failure != null)
				throw new Exception("A step in the dialog failed", failure);
		}

		public static T Find<T>(Control parent, string strName) where T : Control
		{
			return (T)parent.Controls.Find(strName, true).Single();
		}

		/// <summary>
		/// Calls a protected or private member, as WinForms does for an event it dispatches.
		/// </summary>
		public static object Call(object target, string strMethod, params object[] args)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == strMethod && m.GetParameters().Length == args.Length);
				if (method != null)
					return method.Invoke(target, args);
			}
			throw new MissingMethodException(target.GetType().Name, strMethod);
		}

		/// <summary>
		/// A private field, declared on the object's type or one of its bases.
		/// </summary>
		public static T Field<T>(object target, string strName)
		{
			for (Type type = target.GetType(); ; type = type.BaseType)
			{
				FieldInfo field = type.GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic);
				if (field != null)
					return (T)field.GetValue(target);
			}
		}

		public static void Click(Control control, int x, int y)
		{
			Call(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}
	}

	/// <summary>
	/// Closes each message box that opens while it lives and keeps its text.
	/// </summary>
	internal sealed class MessageBoxes : IDisposable
	{
		private readonly Timer m_timer = new Timer { Interval = 20 };

		public List<string> Texts { get; } = new List<string>();

		public MessageBoxes()
		{
			m_timer.Tick += (s, e) =>
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
				{
					Texts.Add(Ui.Field<string>(box, "msgbox_text"));
					box.Close();
				}
			};
			m_timer.Start();
		}

		public void Dispose()
		{
			m_timer.Dispose();
		}
	}
}
