using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SSViewer.Tests
{
	/// <summary>
	/// Writes save states of the three formats with recognisable contents, and drives MainForm the
	/// way its menu handlers do.
	/// </summary>
	static class TestHelpers
	{
		public static string TempFile(string szExtension)
		{
			string szDir = Path.Combine(Path.GetTempPath(), "ssviewer-tests");
			Directory.CreateDirectory(szDir);
			return Path.Combine(szDir, Guid.NewGuid().ToString("N") + szExtension);
		}

		/// <summary>
		/// A screen for the renderer: H40 and V30, background colour 2 of palette 1 (CRAM word
		/// 0x000E, red), plane A at $C000 with tile 1 (all colour 1 of palette 0, 0x0E00 blue) in
		/// its first cell, plane B at $E000 empty.
		/// </summary>
		public static void FillScreen(byte[] bVDPRegs, byte[] bCRAM, byte[] bVRAM)
		{
			bVDPRegs[0x01] = 0x48;      // display on, V30
			bVDPRegs[0x02] = 0x30;      // plane A at $C000
			bVDPRegs[0x04] = 0x07;      // plane B at $E000
			bVDPRegs[0x05] = 0x6C;      // sprites at $D800
			bVDPRegs[0x07] = 0x12;      // background: palette 1, colour 2
			bVDPRegs[0x0C] = 0x81;      // H40
			bVDPRegs[0x10] = 0x01;      // 64x32 cells
			bCRAM[(16 + 2) * 2 + 1] = 0x0E;
			bCRAM[1 * 2] = 0x0E;
			for (int i = 32; i < 64; i++)
				bVRAM[i] = 0x11;
			bVRAM[0xC001] = 0x01;
		}

		/// <summary>
		/// An ID v6 (bV6 true) or v4 state. D0 = 0x11223344, PC = 0x00000200, SR = 0x2700, CPU RAM
		/// byte 0x10 = 0xAB, Z80 RAM byte 0 = 0x5A and battery RAM byte 0 = 0xC3.
		/// </summary>
		public static byte[] MakeIDState(bool bV6)
		{
			byte[] bHeader = bV6 ? SaveStateContent.SAVE_STATE_FILE_HEADER_v6 : SaveStateContent.SAVE_STATE_FILE_HEADER_v4;
			byte[] bRegs = new byte[bV6 ? 82 : 74];
			bRegs[0] = 0x11; bRegs[1] = 0x22; bRegs[2] = 0x33; bRegs[3] = 0x44;  // D0, high byte first
			if (bV6)
			{
				BitConverter.GetBytes(0x200u).CopyTo(bRegs, 76);               // PC in host order
				BitConverter.GetBytes((ushort)0x2700).CopyTo(bRegs, 80);
			}
			else
			{
				// v4 keeps 0..59 and 68..81 of the block; every cell is high byte first.
				bRegs[60 + 8 + 2] = 0x02;                                        // PC at 76..79
				bRegs[60 + 12] = 0x00; bRegs[60 + 13] = 0x27;                    // SR at 80..81 as is
			}
			byte[] bVDPRegs = new byte[24], bCRAM = new byte[128], bVRAM = new byte[65536];
			FillScreen(bVDPRegs, bCRAM, bVRAM);
			byte[] bSRAM = new byte[32768], bCPURAM = new byte[65536], bZ80 = new byte[bV6 ? 16384 : 8192];
			bSRAM[0] = 0xC3;
			bCPURAM[0x10] = 0xAB;
			bZ80[0] = 0x5A;
			return Concat(bHeader, bRegs, bVDPRegs, new byte[6], new byte[16], bSRAM, bCRAM, bVRAM,
				new byte[80], bCPURAM, bZ80, new byte[bV6 ? 512 : 20]);
		}

		/// <summary>
		/// A GENS state of the exact size Load accepts: D0 = 0x11223344, PC = 0x00000200, SR =
		/// 0x2700 (supervisor: USP = 0x00FF0000 at 0xD2, then SSP = 0x00FFFE00), CPU RAM byte 0x10 =
		/// 0xAB.
		/// CRAM words are stored low byte first.
		/// </summary>
		public static byte[] MakeGENSState()
		{
			byte[] bState = new byte[0x22478];
			SaveStateContent.SAVE_STATE_FILE_HEADER_GENS.CopyTo(bState, 0);
			BitConverter.GetBytes(0x11223344u).CopyTo(bState, 0x80);
			BitConverter.GetBytes(0x200u).CopyTo(bState, 0xC8);
			BitConverter.GetBytes((ushort)0x2700).CopyTo(bState, 0xD0);
			BitConverter.GetBytes(0x00FF0000u).CopyTo(bState, 0xD2);
			BitConverter.GetBytes(0x00FFFE00u).CopyTo(bState, 0xD6);
			byte[] bVDPRegs = new byte[24], bCRAM = new byte[128], bVRAM = new byte[65536];
			FillScreen(bVDPRegs, bCRAM, bVRAM);
			bVDPRegs.CopyTo(bState, 0xFA);
			for (int i = 0; i < 128; i++)
				bState[0x112 + (i ^ 1)] = bCRAM[i];
			bVRAM.CopyTo(bState, 0x12478);
			bState[0x2478 + 0x10] = 0xAB;
			return bState;
		}

		public static string WriteState(byte[] bState, string szExtension)
		{
			string szFile = TempFile(szExtension);
			File.WriteAllBytes(szFile, bState);
			return szFile;
		}

		static byte[] Concat(params byte[][] bParts)
		{
			return bParts.SelectMany(b => b).ToArray();
		}

		public static object Call(object oTarget, string szMethod, params object[] oArgs)
		{
			MethodInfo mi = oTarget.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
				.First(m => m.Name == szMethod && m.GetParameters().Length == oArgs.Length);
			return mi.Invoke(oTarget, oArgs);
		}

		public static T Field<T>(object oTarget, string szField)
		{
			return (T)oTarget.GetType().GetField(szField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oTarget);
		}

		/// <summary>
		/// A MainForm with an ID v6 state loaded.
		/// </summary>
		public static MainForm Loaded()
		{
			return LoadInto(new MainForm(), WriteState(MakeIDState(true), ".001"));
		}

		/// <summary>
		/// What loadToolStripMenuItem_Click does once its dialog returns the file.
		/// </summary>
		public static MainForm LoadInto(MainForm frm, string szFile)
		{
			bool bLoaded = SaveStateContent.Load(szFile);
			typeof(MainForm).GetField("szLoadedPathFileName", BindingFlags.Static | BindingFlags.NonPublic)
				.SetValue(null, bLoaded ? szFile : "");
			Call(frm, "DrawStatus");
			if (bLoaded)
				Call(frm, "AssignContent");
			return frm;
		}

		/// <summary>
		/// Runs aShow while a timer answers, in turn, each modal form this thread opens: a file
		/// dialog gets the next answer typed as its file name ("path|n" also picks filter n), any
		/// other box has the button named by the next answer clicked, or is closed. Returns the
		/// texts of the boxes.
		/// </summary>
		public static string AnswerDialogs(Action aShow, params string[] szAnswers)
		{
			string szSeen = "";
			int iAnswer = 0;
			var frmsAnswered = new System.Collections.Generic.HashSet<Form>();
			Timer tmr = new Timer { Interval = 100 };
			tmr.Tick += (s, e) =>
			{
				Form frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
				if (frm == null || !frmsAnswered.Add(frm)) return;
				string szAnswer = iAnswer < szAnswers.Length ? szAnswers[iAnswer++] : null;
				ComboBox[] cbPlain = AllControls(frm).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToArray();
				if (cbPlain.Length == 2)
				{
					// Mono's file dialog: the file type box, then the file name box.
					string[] szParts = szAnswer.Split('|');
					if (szParts.Length > 1)
						cbPlain[0].SelectedIndex = int.Parse(szParts[1]) - 1;
					cbPlain[1].Text = szParts[0];
					// Clicked after the tick, so that a box the click opens is answered by a later one.
					frm.BeginInvoke((Action)AllControls(frm).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick);
					return;
				}
				// Mono's message box draws its text itself and keeps it in msgbox_text.
				FieldInfo fiText = frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				szSeen += frm.Text + "|" + fiText?.GetValue(frm) + "|" + string.Join("|", AllControls(frm).Select(c => c.Text)) + "\n";
				Button btn = AllControls(frm).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == szAnswer);
				frm.BeginInvoke(btn != null ? (Action)btn.PerformClick : frm.Close);
			};
			tmr.Start();
			try { aShow(); }
			finally { tmr.Stop(); tmr.Dispose(); }
			return szSeen;
		}

		static System.Collections.Generic.IEnumerable<Control> AllControls(Control c)
		{
			foreach (Control child in c.Controls)
			{
				yield return child;
				foreach (Control sub in AllControls(child))
					yield return sub;
			}
		}
	}
}
