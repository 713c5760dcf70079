/*
 * xUnit tests that drive the real Windows Forms windows in-process: they show forms, pump the
 * message loop, set private dialog fields and raise protected On-methods by reflection, then
 * assert on controls, dsInterface, layOut and globalSettings. The static constructor points ALSA's
 * default device at raw files in a per-run temporary folder, so played can check whether a
 * sample's fill byte reached the output. The tests share the static slots and block counters, so
 * parallel runs are disabled and each test reads its starting slot or count before acting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlroVik;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlroVik.Tests
{
	public class jobTests
	{
		/// <summary>
		/// Every run gets a fresh temporary folder, so played sees only this run's output and
		/// generated WAV names never meet older files.
		/// </summary>
		static string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "alrovik-tests-" + Guid.NewGuid())).FullName;
		static string playedFile = Path.Combine(folder, "played.raw");
		/// <summary>
		/// Makes each load call's file name unique, so Array.IndexOf on sampleLocations finds
		/// exactly the slot just filled.
		/// </summary>
		static int files = 0;

		// ALSA's default device writes what each player plays to a file of its own beside playedFile.
		static jobTests()
		{
			string conf = Path.Combine(folder, "alsa.conf");
			// The file plugin over the null device discards the sound but copies the raw bytes
			// out; truncate false keeps earlier output, so played can see anything played during
			// the run.
			File.WriteAllText(conf, "pcm.!default { type file; slave.pcm \"null\"; file \"" + playedFile + "\"; format \"raw\"; truncate false }\n");
			// The system configuration loads first; the '!' in the written definition then
			// replaces its default device.
			Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", "/usr/share/alsa/alsa.conf:" + conf);
		}

		// A mono 8-bit PCM WAV file of the given data size and bytes per second.
		static string wav(string name, int dataBytes, int bytesPerSecond, byte fill)
		{
			string file = Path.Combine(folder, name);
			using (var w = new BinaryWriter(File.Create(file)))
			{
				// A 44-byte header: the RIFF size is 36 plus the data because it counts everything
				// after its own first eight bytes.
				w.Write("RIFF".ToCharArray()); w.Write(36 + dataBytes); w.Write("WAVEfmt ".ToCharArray());
				// Format tag 1 (PCM) and one channel; the sample rate equals bytesPerSecond
				// because each frame is a single 8-bit byte.
				w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(bytesPerSecond); w.Write(bytesPerSecond);
				// Block align 1 and 8 bits per sample.
				w.Write((short)1); w.Write((short)8); w.Write("data".ToCharArray()); w.Write(dataBytes);
				// Every data byte is fill, so that byte identifies this sample in the played
				// output; dsInterface pads 8-bit sound with 128, which no test fill uses.
				w.Write(Enumerable.Repeat(fill, dataBytes).ToArray());
			}
			return file;
		}

		static void pump(int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			// Sleeping between DoEvents calls lets time pass while timers, paints and input are
			// still handled; a zero wait still pumps once.
			do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
		}

		static T show<T>() where T : Form, new()
		{
			T form = new T();
			form.Show();
			// The pause lets the new form's pending messages run before the test uses it.
			pump(100);
			return form;
		}

		static T find<T>(Control parent, string name) where T : Control
		{
			// Searches all descendants and throws IndexOutOfRangeException when nothing matches,
			// so a renamed control fails the test at once.
			return (T)parent.Controls.Find(name, true)[0];
		}

		static IEnumerable<Control> all(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				// Recursion yields children depth-first, so buttons inside panels and group boxes
				// are found too.
				foreach (Control d in all(c)) yield return d;
			}
		}

		// Runs open, and clicks the named buttons of the modal windows it opens; returns their captions.
		static List<string> answer(Action open, params string[] buttons)
		{
			var seen = new List<string>();
			// A Windows Forms timer ticks on the UI thread, and a modal dialog pumps its own
			// message loop, so the ticks keep running while open is blocked showing one.
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				// The open forms are copied first because clicking a button can close a form and
				// change the collection mid-loop.
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					// Ampersands are removed so mnemonic captions such as &OK still match.
					Button b = all(f).OfType<Button>().FirstOrDefault(x => buttons.Contains(x.Text.Replace("&", "")));
					// Only modal forms are answered, which keeps the test's own non-modal windows
					// from being clicked.
					if (f.Modal && b != null)
					{
						// field returns null for forms without msgbox_text, and concatenation
						// turns that into an empty tail.
						seen.Add(f.Text + " " + field(f, "msgbox_text"));
						b.PerformClick();
					}
				}
			};
			timer.Start();
			open();
			// Once open returns, every dialog it opened has been answered; the captions come back
			// in the order they were clicked.
			timer.Stop();
			return seen;
		}

		/// <summary>
		/// Presets FileName on the form's private dialog field named by dialog, clicks the opener
		/// button, and accepts the file dialog plus any OK boxes that follow; the result lists
		/// every modal caption seen.
		/// </summary>
		static List<string> chooseFile(Form form, string dialog, string file, string opener)
		{
			((FileDialog)form.GetType().GetField(dialog, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).FileName = file;
			return answer(() => find<Button>(form, opener).PerformClick(), "Open", "Save", "OK");
		}

		static object field(object o, string name)
		{
			// Walks up the base types because GetField with NonPublic does not return private
			// fields declared by a base class.
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
				if (f != null) return f.GetValue(o);
			}
			return null;
		}

		// Raises a control's event as its own input would, through its protected On<name> method.
		static void raise(Control c, string name, EventArgs e)
		{
			// The overload is chosen by the argument's runtime type, so a KeyEventArgs picks
			// OnKeyDown(KeyEventArgs); a missing method gives a NullReferenceException here.
			c.GetType().GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
			// The short pump lets anything the handler posted, such as redraws, run before the
			// assertions.
			pump(30);
		}

		static MouseEventArgs mouse(MouseButtons button, int x, int y)
		{
			// One click and zero wheel delta; x and y are relative to the control receiving the
			// event.
			return new MouseEventArgs(button, 1, x, y, 0);
		}

		// Delivers a key press to the control as a window message, as the focused control gets it.
		static void key(Control c, Keys k)
		{
			// 0x100 is WM_KEYDOWN with the key code as wParam; Control.WndProc is invoked so the
			// key goes through the control's normal message handling rather than a chosen handler.
			object[] m = { Message.Create(c.Handle, 0x100, (IntPtr)k, IntPtr.Zero) };
			typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, m);
			pump(30);
		}

		static bool played(byte fill)
		{
			// Any per-player file beside played.raw counts; each test loads its own fill byte, so
			// a match shows that test's sample reached the device.
			return Directory.GetFiles(folder, "played.raw*").Any(f => File.ReadAllBytes(f).Contains(fill));
		}

		// Loads a new WAV, of two seconds unless told, through Add Sample and returns its slot.
		static int load(byte fill, int dataBytes = 16000)
		{
			var samples = show<frmSamples>();
			// 8000 bytes per second of one-byte frames, so the default 16000 bytes last two
			// seconds.
			string file = wav("s" + files++ + ".wav", dataBytes, 8000, fill);
			chooseFile(samples, "loadSamples", file, "cmbAdd");
			samples.Close();
			// Gives -1 if the file was refused, since its path then never enters sampleLocations.
			return Array.IndexOf(dsInterface.sampleLocations, file);
		}

		// Lay Down with its first sample row scrolled to the slot.
		static frmLaydown laydown(int slot)
		{
			var form = show<frmLaydown>();
			scrollRows(form, slot);
			return form;
		}

		/// <summary>
		/// Setting Value alone does not raise Scroll, which only user input does, so the event is
		/// raised as a thumb release at the same value.
		/// </summary>
		static void scrollRows(Form form, int value)
		{
			var rows = find<VScrollBar>(form, "sampleScroll");
			rows.Value = value;
			raise(rows, "Scroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, value));
		}

		/// <summary>
		/// Block labels are named play followed by the block's layOut index, so index 0 is play0.
		/// </summary>
		static Label block(Form form, int index)
		{
			return find<Label>(form, "play" + index);
		}

		/// <summary>
		/// Reads the form's private playTick field, the head position the tests compare.
		/// </summary>
		static int playTick(Form form)
		{
			return (int)field(form, "playTick");
		}

		/// <summary>
		/// inActionPlays counts blocks laid, so the newest block is one below it; if the click was
		/// refused this returns the previous block, or throws when there is none.
		/// </summary>
		static Label addBlock(frmLaydown form)
		{
			find<Button>(form, "cmbSample1").PerformClick();
			pump(30);
			return block(form, globalSettings.inActionPlays - 1);
		}

		/// <summary>
		/// Main blocks in Application.Run, so a timer half a second in records each open window's
		/// title and images, then closes them all, which ends Run and lets the assertions proceed.
		/// Titles are sorted because window order is not asserted.
		/// </summary>
		[Fact]
		public void startOpensBothWindows()
		{
			var titles = new List<string>();
			var images = new Dictionary<string, System.Drawing.Image>();
			var timer = new System.Windows.Forms.Timer { Interval = 500 };
			timer.Tick += (s, e) =>
			{
				timer.Stop();
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					titles.Add(f.Text);
					foreach (Control c in all(f)) images[c.Name] = c is PictureBox ? ((PictureBox)c).Image : c.BackgroundImage;
					f.Close();
				}
			};
			timer.Start();
			typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			Assert.Equal(new[] { "Lay Down", "Load Samples" }, titles.OrderBy(t => t));
			foreach (string name in new[] { "picDone", "cmbAdd", "groupBoxManage", "cmbSample5", "cmbPlay", "cmbDone" })
				Assert.NotNull(images[name]);
		}

		/// <summary>
		/// The three refused files are plain text, a header whose format tag at byte 20 is changed
		/// to 3 (IEEE float), and a header with zero data bytes; each leaves the first free slot
		/// empty and reports it one-based.
		/// </summary>
		[Fact]
		public void addSampleFillsFirstFreeSlotAndRefusesUnusableFiles()
		{
			var samples = show<frmSamples>();
			int slot = Array.IndexOf(dsInterface.sampleLocations, "");
			string text = Path.Combine(folder, "text.wav");
			File.WriteAllText(text, "not a wave");
			string floats = wav("float.wav", 800, 8000, 0);
			byte[] header = File.ReadAllBytes(floats);
			header[20] = 3;
			File.WriteAllBytes(floats, header);
			foreach (string bad in new[] { text, floats, wav("empty.wav", 0, 8000, 0) })
			{
				string seen = chooseFile(samples, "loadSamples", bad, "cmbAdd").Last();
				Assert.StartsWith("Sample " + (slot + 1) + " was not loaded ::", seen);
				Assert.Matches("error message follows - .+", seen);
				Assert.Equal("", dsInterface.sampleLocations[slot]);
			}
			string good = wav("add.wav", 800, 8000, 1);
			chooseFile(samples, "loadSamples", good, "cmbAdd");
			Assert.Equal(good, dsInterface.sampleLocations[slot]);
			TextBox row = all(samples).OfType<TextBox>().Single(t => t.Text == good);
			Assert.True(find<Button>(samples, row.Name.Replace("txtLocation", "cmbSettings")).Visible);
			// Scrolled down past the next free slot, the path shows in the row numbered with that slot.
			find<VScrollBar>(samples, "sampleScroll").Value = slot + 2;
			// slot is now filled, so the next free slot is slot + 1, shown one-based as slot + 2,
			// while the scrolled list starts at slot + 3; the assertion expects that row brought
			// into view.
			string next = wav("add2.wav", 800, 8000, 1);
			chooseFile(samples, "loadSamples", next, "cmbAdd");
			row = all(samples).OfType<TextBox>().Single(t => t.Text == next);
			Assert.Equal((slot + 2).ToString(), find<Label>(samples, row.Name.Replace("txtLocation", "lblNo")).Text);
			samples.Close();
		}

		/// <summary>
		/// At scroll value v the ten rows show slots v to v + 9, numbered v + 1 to v + 10; the
		/// loaded row shows its settings button and the next row, expected free, does not.
		/// </summary>
		[Fact]
		public void sampleListShowsTenSlotsFromTheScrollValue()
		{
			int slot = load(2);
			var samples = show<frmSamples>();
			find<VScrollBar>(samples, "sampleScroll").Value = slot;
			Assert.Equal((slot + 1).ToString(), find<Label>(samples, "lblNo1").Text);
			Assert.Equal((slot + 10).ToString(), find<Label>(samples, "lblNo10").Text);
			Assert.Equal(dsInterface.sampleLocations[slot], find<TextBox>(samples, "txtLocation1").Text);
			Assert.True(find<Button>(samples, "cmbSettings1").Visible);
			Assert.False(find<Button>(samples, "cmbSettings2").Visible);
			samples.Close();
		}

		[Fact]
		public void rowSettingsOpensPropertiesOfThatRowsSlot()
		{
			int slot = load(16);
			var samples = show<frmSamples>();
			// Scrolling two slots above puts the slot on row slot − value + 1: slot 5 gives value
			// 3 and cmbSettings3, while slots 0 and 1 stay on rows 1 and 2.
			int value = Math.Max(0, slot - 2);
			find<VScrollBar>(samples, "sampleScroll").Value = value;
			find<Button>(samples, "cmbSettings" + (slot - value + 1)).PerformClick();
			var props = Application.OpenForms.OfType<frmProperties>().Last();
			Assert.Equal("Sample " + (slot + 1), find<Label>(props, "lblSample").Text);
			Assert.Equal(dsInterface.sampleLocations[slot], find<TextBox>(props, "txtLocation").Text);
			props.Close();
			samples.Close();
		}

		/// <summary>
		/// Pressing F7 in a second window moves the key to the second slot, so getKeySample follows
		/// the latest assignment.
		/// </summary>
		[Fact]
		public void propertiesAssignsOneSamplePerKeyAndDoneCloses()
		{
			int first = load(3), second = load(4);
			var props = new frmProperties(first);
			props.Show();
			raise(find<TextBox>(props, "txtKey"), "KeyDown", new KeyEventArgs(Keys.F7));
			Assert.Equal("F7", find<TextBox>(props, "txtKey").Text);
			Assert.Equal(first, dsInterface.getKeySample((int)Keys.F7));
			var other = new frmProperties(second);
			other.Show();
			raise(find<TextBox>(other, "txtKey"), "KeyDown", new KeyEventArgs(Keys.F7));
			Assert.Equal(second, dsInterface.getKeySample((int)Keys.F7));
			find<Button>(props, "cmbDone").PerformClick();
			Assert.True(props.IsDisposed);
			other.Close();
		}

		[Fact]
		public void saveSetupWritesSlotsUpToLoadedSamples()
		{
			int slot = load(5);
			var samples = show<frmSamples>();
			string setup = Path.Combine(folder, "save.osj");
			chooseFile(samples, "saveSetup", setup, "cmbSave");
			var xml = new System.Xml.XmlDocument();
			xml.Load(setup);
			// Slots 0 through loadedSamples are all written, empty ones included, giving
			// loadedSamples + 1 nodes.
			Assert.Equal(dsInterface.loadedSamples + 1, xml.SelectNodes("composition/samples/sample").Count);
			Assert.Equal(dsInterface.sampleLocations[slot], xml.SelectSingleNode("composition/samples/sample[@ID='" + slot + "']/Location").InnerText);
			samples.Close();
		}

		[Fact]
		public void loadSetupLoadsNonEmptyLocationsIntoNextFreeSlotsAndRefusesMissingFiles()
		{
			string a = wav("setupA.wav", 1600, 8000, 6), b = wav("setupB.wav", 1600, 8000, 7);
			string setup = Path.Combine(folder, "load.osj");
			File.WriteAllText(setup, "<composition><samples><sample ID=\"0\"><Location>" + b + "</Location></sample><sample ID=\"1\"><Location /></sample>"
				+ "<sample ID=\"2\"><Location>" + Path.Combine(folder, "missing.wav") + "</Location></sample>"
				+ "<sample ID=\"3\"><Location>" + a + "</Location></sample></samples></composition>");
			// Trace: B goes to free, the empty Location is skipped without using a slot, the
			// missing file is tried in free + 1 and reported as Sample free + 2, and A then fills
			// free + 1.
			int free = Array.IndexOf(dsInterface.sampleLocations, "");
			var samples = show<frmSamples>();
			Assert.Contains(chooseFile(samples, "loadSetup", setup, "cmbLoad"), seen => seen.StartsWith("Sample " + (free + 2) + " was not loaded ::"));
			Assert.Equal(b, dsInterface.sampleLocations[free]);
			Assert.Equal(a, dsInterface.sampleLocations[free + 1]);
			samples.Close();
		}

		[Fact]
		public void donePictureClosesLoadSamples()
		{
			var samples = show<frmSamples>();
			raise(find<PictureBox>(samples, "picDone"), "Click", EventArgs.Empty);
			Assert.True(samples.IsDisposed);
		}

		/// <summary>
		/// A 16000-byte sample at 8000 bytes per second lasts 2 seconds and is expected as a
		/// 64-pixel-wide block at the first row's top, 32; its Left of 200 stores tick 130, 70
		/// less. Row 2 shows slot + 1, expected empty, so its button only reports an error and lays
		/// nothing.
		/// </summary>
		[Fact]
		public void rowButtonAddsBlockSizedByLengthOrReportsEmptySlot()
		{
			int slot = load(8);
			var form = laydown(slot);
			int count = globalSettings.inActionPlays;
			Label added = addBlock(form);
			Assert.Equal(count + 1, globalSettings.inActionPlays);
			Assert.Equal(new System.Drawing.Rectangle(200, 32, 64, 32), added.Bounds);
			Assert.Equal(System.Drawing.Color.White, added.BackColor);
			Assert.Equal(slot, layOut.getSample(count));
			Assert.Equal(130, layOut.getTick(count));
			Assert.Contains(answer(() => find<Button>(form, "cmbSample2").PerformClick(), "OK"), seen => seen.StartsWith("Sample Create Error "));
			Assert.Equal(count + 1, globalSettings.inActionPlays);
			form.Close();
		}

		/// <summary>
		/// Dragging moves the block by the pointer's change since MouseDown: pressed at 10 and
		/// moved to 40 shifts Left from 200 to 230, tick 160. Moving to −500 clamps Left at 70,
		/// tick 0, and Top stays on the row.
		/// </summary>
		[Fact]
		public void draggingBlockMovesItAlongItsRowNotLeftOfOrigin()
		{
			var form = laydown(load(9));
			Label added = addBlock(form);
			int index = globalSettings.inActionPlays - 1;
			raise(added, "MouseDown", mouse(MouseButtons.Left, 10, 5));
			raise(added, "MouseMove", mouse(MouseButtons.Left, 40, 5));
			Assert.Equal(230, added.Left);
			Assert.Equal(32, added.Top);
			Assert.Equal(160, layOut.getTick(index));
			raise(added, "MouseMove", mouse(MouseButtons.Left, -500, 5));
			Assert.Equal(70, added.Left);
			Assert.Equal(0, layOut.getTick(index));
			form.Close();
		}

		/// <summary>
		/// A right-button move over the block shows the pop-up; Settings opens Properties for the
		/// block's slot, and clicking panel3 or Done also hides it.
		/// </summary>
		[Fact]
		public void rightButtonOverBlockShowsPopUpWhoseSettingsOpensItsSample()
		{
			int slot = load(10);
			var form = laydown(slot);
			Label added = addBlock(form);
			var popUp = find<Panel>(form, "panelPopUp");
			raise(added, "MouseMove", mouse(MouseButtons.Right, 10, 5));
			Assert.True(popUp.Visible);
			find<Button>(form, "cmbSettings").PerformClick();
			Assert.False(popUp.Visible);
			var props = Application.OpenForms.OfType<frmProperties>().Last();
			Assert.Equal("Sample " + (slot + 1), find<Label>(props, "lblSample").Text);
			props.Close();
			raise(added, "MouseMove", mouse(MouseButtons.Right, 10, 5));
			raise(find<Panel>(form, "panel3"), "Click", EventArgs.Empty);
			Assert.False(popUp.Visible);
			raise(added, "MouseMove", mouse(MouseButtons.Right, 10, 5));
			find<Button>(form, "cmbDone").PerformClick();
			Assert.False(popUp.Visible);
			form.Close();
		}

		[Fact]
		public void playMovesHeadAndPlaysBlockWhenHeadReachesIt()
		{
			var form = laydown(load(11));
			addBlock(form);
			// x 195 sets the head at tick 125, five ticks before the block at 130, so the sample
			// sounds only after the head advances.
			raise(form, "MouseClick", mouse(MouseButtons.Left, 195, 100));
			find<Button>(form, "cmbPlay").PerformClick();
			Assert.False(played(11));
			// The head moves on the form's own thread.
			int started = playTick(form);
			// Thread.Sleep blocks this thread's message loop, so an unchanged tick shows the
			// advance waits on processed messages.
			Thread.Sleep(300);
			Assert.Equal(started, playTick(form));
			pump(1500);
			Assert.True(played(11));
			Assert.True(playTick(form) > 140);
			find<Button>(form, "cmbStop").PerformClick();
			// With the timeline scrolled, a block just after the clicked head plays as soon.
			scrollRows(form, load(18));
			// Row 1 now shows a fresh sample with fill 18, so only the block laid in this part can
			// produce that byte.
			find<TrackBar>(form, "trkPosition").Value = 50;
			addBlock(form);
			raise(form, "MouseClick", mouse(MouseButtons.Left, 195, 100));
			find<Button>(form, "cmbPlay").PerformClick();
			pump(1000);
			Assert.True(played(18));
			find<Button>(form, "cmbStop").PerformClick();
			form.Close();
		}

		[Fact]
		public void stopHoldsTheHead()
		{
			var form = show<frmLaydown>();
			find<Button>(form, "cmbPlay").PerformClick();
			pump(200);
			find<Button>(form, "cmbStop").PerformClick();
			// Stopped after 200 ms of play, the head has moved past zero and then stays put
			// through a further 300 ms.
			int stopped = playTick(form);
			pump(300);
			Assert.True(stopped > 0);
			Assert.Equal(stopped, playTick(form));
			form.Close();
		}

		[Fact]
		public void resetPutsHeadAtZeroAndWhilePlayingFiresBlocksThere()
		{
			var form = laydown(load(12));
			Label added = addBlock(form);
			// Pressed at 0 and moved to −500, the block clamps to Left 70, tick 0; the head is
			// then put at x 400, tick 330, far from it.
			raise(added, "MouseDown", mouse(MouseButtons.Left, 0, 5));
			raise(added, "MouseMove", mouse(MouseButtons.Left, -500, 5));
			raise(form, "MouseClick", mouse(MouseButtons.Left, 400, 100));
			// Reset while stopped moves the head to 0 but plays nothing; reset while playing
			// leaves the head near 0, where the block at tick 0 fires.
			find<Button>(form, "cmbReset").PerformClick();
			Assert.Equal(0, playTick(form));
			pump(500);
			Assert.False(played(12));
			raise(form, "MouseClick", mouse(MouseButtons.Left, 400, 100));
			find<Button>(form, "cmbPlay").PerformClick();
			find<Button>(form, "cmbReset").PerformClick();
			Assert.True(playTick(form) < 10);
			pump(500);
			Assert.True(played(12));
			find<Button>(form, "cmbStop").PerformClick();
			form.Close();
		}

		[Fact]
		public void clickOrDragOnFormPlacesHead()
		{
			var form = show<frmLaydown>();
			// The head tick is x − 70: 170 gives 100, a drag to 250 gives 180, and 30 clamps to 0.
			raise(form, "MouseClick", mouse(MouseButtons.Left, 170, 100));
			Assert.Equal(100, playTick(form));
			raise(form, "MouseMove", mouse(MouseButtons.Left, 250, 100));
			Assert.Equal(180, playTick(form));
			raise(form, "MouseMove", mouse(MouseButtons.Left, 30, 100));
			Assert.Equal(0, playTick(form));
			form.Close();
		}

		[Fact]
		public void sliderShiftsBlocks()
		{
			var form = laydown(load(13));
			Label added = addBlock(form);
			// The slider moves blocks left by its value without changing stored ticks: Left 200
			// becomes 150 while the tick stays 130.
			find<TrackBar>(form, "trkPosition").Value = 50;
			pump(30);
			Assert.Equal(150, added.Left);
			Assert.Equal(130, layOut.getTick(globalSettings.inActionPlays - 1));
			form.Close();
		}

		[Fact]
		public void tickAndSecondsSetSliderMaximumAndOtherTextIsIgnored()
		{
			var form = show<frmLaydown>();
			var slider = find<TrackBar>(form, "trkPosition");
			// The expected maximum is seconds times ticks: 180 × 31 by default, 180 × 20 after
			// ticks reads 20, and 10 × 20 = 200 after seconds reads 10; zero, negative or
			// non-numeric text leaves it as it was.
			Assert.Equal(180 * 31, slider.Maximum);
			find<TextBox>(form, "txtTick").Text = "20";
			Assert.Equal(180 * 20, slider.Maximum);
			foreach (string text in new[] { "0", "-5", "fast" })
			{
				find<TextBox>(form, "txtTick").Text = text;
				Assert.Equal(180 * 20, slider.Maximum);
			}
			find<TextBox>(form, "txtSeconds").Text = "10";
			Assert.Equal(200, slider.Maximum);
			find<TextBox>(form, "txtSeconds").Text = "ten";
			Assert.Equal(200, slider.Maximum);
			form.Close();
		}

		[Fact]
		public void loopMarkerDragsAndWrapsPlayback()
		{
			var form = show<frmLaydown>();
			var setLoop = find<Button>(form, "cmbSetLoop");
			var marker = find<Label>(form, "lblLoop");
			setLoop.PerformClick();
			Assert.True(marker.Visible);
			Assert.Equal("Hide Loop", setLoop.Text);
			// Pressed at x 2, a move to −1000 clamps the marker at Left 70, and a move to 52 sets
			// 70 + 50 = 120, tick 50 under the x − 70 mapping.
			raise(marker, "MouseDown", mouse(MouseButtons.Left, 2, 50));
			raise(marker, "MouseMove", mouse(MouseButtons.Left, -1000, 50));
			Assert.Equal(70, marker.Left);
			raise(marker, "MouseMove", mouse(MouseButtons.Left, 52, 50));
			Assert.Equal(120, marker.Left);
			raise(form, "MouseClick", mouse(MouseButtons.Left, 110, 100));
			find<Button>(form, "cmbPlay").PerformClick();
			pump(1000);
			find<Button>(form, "cmbStop").PerformClick();
			// The head starts at tick 40; staying below 50 after a second of play is taken as
			// playback wrapping at the marker.
			Assert.True(playTick(form) < 50);
			setLoop.PerformClick();
			Assert.False(marker.Visible);
			Assert.Equal("Set Loop", setLoop.Text);
			form.Close();
		}

		[Fact]
		public void scrollingSampleRowsRenumbersAndRebuildsVisibleBlocks()
		{
			int slot = load(14);
			var form = laydown(slot);
			Label added = addBlock(form);
			int index = globalSettings.inActionPlays - 1;
			// One row down, the buttons read slot + 2 to slot + 6 and the block on the hidden
			// slot's row is disposed; scrolling back rebuilds it from layOut at its tick, shifted
			// by the slider when set.
			scrollRows(form, slot + 1);
			Assert.Equal((slot + 2).ToString(), find<Button>(form, "cmbSample1").Text);
			Assert.Equal((slot + 6).ToString(), find<Button>(form, "cmbSample5").Text);
			Assert.True(added.IsDisposed);
			Assert.Empty(form.Controls.Find("play" + index, true));
			scrollRows(form, slot);
			Assert.Equal(new System.Drawing.Point(200, 32), block(form, index).Location);
			find<TrackBar>(form, "trkPosition").Value = 50;
			scrollRows(form, slot + 1);
			scrollRows(form, slot);
			Assert.Equal(150, block(form, index).Left);
			form.Close();
		}

		// Gives the slot's sample a key through Sample Properties.
		static void assign(int slot, Keys k)
		{
			var props = new frmProperties(slot);
			props.Show();
			raise(find<TextBox>(props, "txtKey"), "KeyDown", new KeyEventArgs(k));
			props.Close();
		}

		[Fact]
		public void assignedKeyPlaysItsSampleWhicheverControlHasFocus()
		{
			// 40 bytes at 8000 per second make a 5 ms sample; F9 goes to the slider, not a sample
			// control, yet the sample must play.
			int slot = load(15, 40);
			assign(slot, Keys.F9);
			var form = show<frmLaydown>();
			key(find<TrackBar>(form, "trkPosition"), Keys.F9);
			pump(500);
			Assert.True(played(15));
			form.Close();
		}

		[Fact]
		public void keyRecordLaysBlockAtHeadOnTheRowShowingTheSample()
		{
			int slot = load(17);
			assign(slot, Keys.F10);
			// Scrolling to slot − 1 shows the slot on row 2, top 80, or on row 1, top 32, when
			// slot is 0.
			int value = Math.Max(0, slot - 1);
			var form = laydown(value);
			var record = find<Button>(form, "cmbKeyRecord");
			record.PerformClick();
			Assert.Equal("Stop Record", record.Text);
			// The head at x 300 is tick 230, where the recorded block is laid.
			raise(form, "MouseClick", mouse(MouseButtons.Left, 300, 100));
			int count = globalSettings.inActionPlays;
			key(find<Button>(form, "cmbPlay"), Keys.F10);
			Assert.Equal(new System.Drawing.Point(300, slot == value ? 32 : 80), block(form, count).Location);
			Assert.Equal(slot, layOut.getSample(count));
			Assert.Equal(230, layOut.getTick(count));
			// With the slot scrolled out of view the recorded block is still laid, but expected at
			// Top 500, outside the five row tops.
			scrollRows(form, slot + 1);
			key(record, Keys.F10);
			Assert.Equal(500, block(form, count + 1).Top);
			// Once recording stops the key adds no block, so the count ends two above its start.
			record.PerformClick();
			Assert.Equal("Key Record", record.Text);
			key(record, Keys.F10);
			Assert.Equal(count + 2, globalSettings.inActionPlays);
			form.Close();
		}
	}
}
