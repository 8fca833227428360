/*
 * Drives the updater wizard end to end through reflection. It fills the connection fields, invokes
 * private click handlers in order, and checks which tab leads, what the output box says and which
 * files land in a temporary folder. Shared state lives in the DBOConfiguration singleton and the
 * XML file beside the test binaries, so the file's text is read first and written back in finally.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Ralnofen.DBOGenerator;
using Updater;
using Xunit;

namespace Tests
{
	[Collection("Database")]
	public class UpdaterTests
	{
		private static object Field(frm_Updater _form, string _name)
		{
			// A wrong field name makes GetField return null, and the GetValue call then throws.
			return typeof(frm_Updater).GetField(_name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
		}

		private static void Click(frm_Updater _form, string _handler)
		{
			// Passes a null sender and empty EventArgs, which is the shape of a click event's
			// arguments.
			typeof(frm_Updater).GetMethod(_handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { null, EventArgs.Empty });
		}

		// Clicks while the handler shows a message box, and closes the box.
		private static void ClickPastMessage(frm_Updater _form, string _handler)
		{
			// The timer ticks on the UI thread while the handler's modal message box pumps
			// messages. Once the last open form is no longer the wizard, that box is closed and
			// the timer stops.
			Timer _closer = new Timer();
			_closer.Interval = 200;
			_closer.Tick += delegate
			{
				Form _open = Application.OpenForms[Application.OpenForms.Count - 1];
				if (_open != _form)
				{
					_closer.Stop();
					_open.Close();
				}
			};
			_closer.Start();
			Click(_form, _handler);
			_closer.Dispose();
		}

		[Fact]
		public void WizardGoesFromConnectToGenerateFiles()
		{
			string _configuration = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBOConfiguration.xml");
			string _saved = File.ReadAllText(_configuration);
			string _path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(_path);
			File.WriteAllText(Path.Combine(_path, "MItem.vb"), "");
			frm_Updater _form = new frm_Updater();
			try
			{
				_form.Show();
				Assert.True(((Control)Field(_form, "pnl_Content")).Right <= ((Control)Field(_form, "tb_Connection")).Width);
				((ComboBox)Field(_form, "cmb_Language")).SelectedIndex = 0;
				((ComboBox)Field(_form, "cmb_Provider")).SelectedIndex = 1;
				((TextBox)Field(_form, "txt_Server")).Text = DatabaseFixture.Server;
				((TextBox)Field(_form, "txt_Database")).Text = DatabaseFixture.Database;
				((TextBox)Field(_form, "txt_Username")).Text = DatabaseFixture.User;
				((TextBox)Field(_form, "txt_Password")).Text = DatabaseFixture.Password;
				((Button)Field(_form, "btn_Connect")).Focus();
				Click(_form, "btn_Connect_Click");
				TabControl _tabs = (TabControl)Field(_form, "tc_Main");
				Assert.Equal("Make Table Definition", _tabs.TabPages[0].Text);
				Assert.Equal("Online", ((Label)Field(_form, "lb_OnOff")).Text);

				Click(_form, "btn_Continue_Click");
				((TextBox)Field(_form, "txt_Path")).Text = _path;
				// Saving to an existing folder moves the wizard on to the Domain Map tab.
				ClickPastMessage(_form, "btn_Save_Click");
				Assert.Equal("Domain Map", _tabs.TabPages[0].Text);
				// a mapped table that the database no longer holds
				DBOConfiguration.Instance.DomainMapList.Add(new DomainMap("MGONE", "MGone", "MGoneCollection"));
				Click(_form, "btn_Compare_Click");
				((TextBox)Field(_form, "txt_Path")).Text = _path + "-missing";
				// Saving to a folder that does not exist must leave the wizard on Domain Map.
				ClickPastMessage(_form, "btn_Save_Click");
				Assert.Equal("Domain Map", _tabs.TabPages[0].Text);
				((TextBox)Field(_form, "txt_Path")).Text = _path;
				Click(_form, "btn_Save_Click");
				((TextBox)Field(_form, "txt_NameSpace")).Text = "Ralnofen.Domain";
				Click(_form, "btn_GenerateFiles_Click");

				Assert.Equal("Make Files", _tabs.TabPages[0].Text);
				Assert.Contains("Finish generating 7 file(s)", ((RichTextBox)Field(_form, "rtb_Output")).Text);
				Assert.True(File.Exists(Path.Combine(_path, "MMasterCollection.cs")));
				Assert.Contains("public MDetailCollection MDetail_MasterDetail", File.ReadAllText(Path.Combine(_path, "MMaster.cs")));
				// MItem.vb was placed in the folder before the run, yet no MItem.cs may be
				// generated.
				Assert.False(File.Exists(Path.Combine(_path, "MItem.cs")));
				// The expected count is 4 after the compare that followed adding MGONE.
				Assert.Equal(4, DBOConfiguration.Instance.DomainMapList.Count);
				Assert.Contains("<TableRelation Type=\"LookUp\"", File.ReadAllText(_configuration));
			}
			finally
			{
				// Cleanup runs even when an assert fails, so the configuration file and temporary
				// folder are always restored.
				_form.Close();
				File.WriteAllText(_configuration, _saved);
				Directory.Delete(_path, true);
			}
		}
	}
}
