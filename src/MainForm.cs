/*
 * Polls the SMART data of each drive that reports it over WMI and finds the temperature attribute
 * of the selected drive. It shows that temperature in °C or °F in the window title, a large label
 * and the tray icon text. MainFormLoad reads once and starts timer1, and timer1_Tick then repeats
 * the whole query every five seconds, or every second during an alarm, refreshing the drive list,
 * the model text and the graph history in timetempCollection. An alarm is raised when the Celsius
 * reading reaches alarm_C, which Button_apply_alarmClick derives from an entry in either unit.
 * Alarm then blinks the display and plays the sound, while Thread_Alarm and Timer2Tick show tray
 * balloons. A query error stops timer1 until MainFormLoad runs again.
 */
using System;
using System.Management;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Media;
using System.Reflection;
using System.Windows.Forms.VisualStyles;

namespace DiskAlarm
{
  
    /// <summary>
    /// Temperatures are kept twice: as integers for display and comparison, and as doubles from
    /// which RadioButton_CCheckedChanged re-derives the integers when the unit changes.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
		/// <summary>
		/// Displays current DiskAlarm version.
		/// </summary>
		public static string version = "DiskAlarm 1.0.0000";
        /// <summary>
        /// If alarm, temperature degre displayed.
        /// </summary>
        private bool show_title = true;
        /// <summary>
        /// Is alarm ? 
        /// </summary>
        public static bool b_alarm = false;
        /// <summary>
        /// Hard disk temperature in Celsius
        /// </summary>
        private UInt32 temperature_C;

		/// <summary>
		/// Hard disk temperature in Celsius (double)
		/// </summary>
		private Double d_temperature_C;

        /// <summary>
        /// Alarm temperature setting in Celsius
        /// </summary>
        public static UInt32 alarm_C = 50;

		/// <summary>
		/// Alarm temperature setting in Celsius (double)
		/// </summary>
		private Double d_alarm_C = 50;

        /// <summary>
        /// Alarm temperature setting in Fahrenheit
        /// </summary>
        private UInt32 alarm_F = 122;

		/// <summary>
		/// Alarm temperature setting in Fahrenheit (double)
		/// </summary>
		private Double d_alarm_F = 122;

        /// <summary>
        /// Hard disk temperature in Fahrenheit
        /// </summary>
		private UInt32 temperature_F = 32;

		/// <summary>
		/// Hard disk temperature in Fahrenheit (double)
		/// </summary>
		private Double d_temperature_F = 32;

        /// <summary>
        /// Hard disks detected.
        /// </summary>
		public ArrayList hdCollection = new ArrayList();

        /// <summary>
        /// Thread Alarm.
        /// </summary>
		private Thread t_alarm;

        /// <summary>
        /// Hard disk count.
        /// </summary>
        public int hd_nbr = 1;

        /// <summary>
        /// Array of SMART values.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Byte[]> smartCollection = new System.Collections.Generic.Dictionary<int, Byte[]>();

        /// <summary>
        /// SMART values.
        /// </summary>
        public byte[] smart_values;

        /// <summary>
        /// SMART's list count.
        /// </summary>
        public static int smart_nbr = 1;

        /// <summary>
        /// Current SMART selection.
        /// </summary>
        public static int smart_index;

        /// <summary>
        /// String HD to display.
        /// </summary>
        public string str_HD = "";

        /// <summary>
        /// Read by the Graph window: the program's start, each reading (key = seconds since
        /// start_time, value = °C + 1000 × smart_index), the unit, the disk shown, and the
        /// graph options, fixed in this version.
        /// </summary>
        public static DateTime start_time = DateTime.Now;
        /// <summary>
        /// The key is truncated to whole seconds, so two readings within the same second keep only
        /// the later one. Example: 40°C on drive 1 at 90.7 s is stored as key 90 with value 1040;
        /// value % 1000 gives the temperature and value / 1000 gives the drive, since the reading
        /// is a single byte.
        /// </summary>
        public static System.Collections.Generic.Dictionary<uint, uint> timetempCollection = new System.Collections.Generic.Dictionary<uint, uint>();
        public static System.Collections.Generic.Dictionary<uint, uint> sleepCollection = new System.Collections.Generic.Dictionary<uint, uint>();
        /// <summary>
        /// Set to "C" or "F" by RadioButton_CCheckedChanged to match the checked unit.
        /// </summary>
        public static string str_C_or_F = "C";
        /// <summary>
        /// Updated only when a matching HardDisk is found for the selection, so otherwise it keeps
        /// the previously shown drive's values.
        /// </summary>
        public static string HD_Model = "";
        public static string HD_Size = "";
        public static int x_offset = 0;
        public static bool graph_title_default = true, graph_title_date = false, graph_title_hd_infos = false;
        public static bool graph_lines_X = true, graph_lines_Y = true, graph_lines_Alarm = true, graph_lines_Mouse = true, graph_xoffset = true;

		/// <summary>
		///  Classe HardDisk
		/// </summary>
		public struct HardDisk
		{
			/// <summary>
			/// Filled from one Win32_DiskDrive instance. The form matches drives to SMART entries
			/// by their position in hdCollection, not by Index.
			/// </summary>
			public string Model;
			public uint Index;
			public string InterfaceType;
			public string MediaType;
			/// <summary>
			/// Size in bytes. It is shown in decimal gigabytes by integer division, so 500107862016
			/// becomes "500 GB".
			/// </summary>
			public UInt64 Size;
		}

		/// <summary>
		/// The timers, tray icon, menu strip, tooltip and error provider are all created on this
		/// container, so Dispose releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox_HDmodel;
        private System.Windows.Forms.ComboBox comboBox_HDlist;
        /// <summary>
        /// Ticks every 30 seconds so that the tray balloon is repeated while the alarm lasts.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button button_About;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.RadioButton radioButton_F;
        private System.Windows.Forms.RadioButton radioButton_C;
        private System.Windows.Forms.CheckBox checkBox_Top;
        private System.Windows.Forms.Label label_temperature;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label_alarm_degre;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_systray;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.CheckBox checkBox_sounds;
        private System.Windows.Forms.Button button_apply_alarm;
        private System.Windows.Forms.TextBox textBox_Alarm;
        /// <summary>
        /// Polling timer. It runs at 5000 ms normally, is shortened to 1000 ms by Alarm so the
        /// display blinks, and is set back to 5000 ms when the reading falls below the alarm.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// Player.
		/// </summary>
		public static SoundPlayer player = null;

		/// <summary>
		///  Constructeur de la classe MainForm
		/// </summary>
		public MainForm()
		{
			// Requis pour la prise en charge du concepteur Windows Forms
			InitializeComponent();

			// Assignment des infos bulles
			toolTip1.SetToolTip(this.textBox_Alarm,"Temperature alarm in °C or °F");
			toolTip1.SetToolTip(this.label_alarm_degre,"Temperature alarm in °C or °F");
			toolTip1.SetToolTip(this.button_apply_alarm, 
				"Applies this temperature alarm");
			toolTip1.SetToolTip(this.checkBox_sounds, 
				"Enables sounds (buzzer)");
			toolTip1.SetToolTip(this.checkBox_systray, 
				"Minimize to system tray");
			toolTip1.SetToolTip(this.checkBox_Top, 
				"If checked, stays always above all windows");
			toolTip1.SetToolTip(this.radioButton_C, 
				"Displays in °C");
			toolTip1.SetToolTip(this.radioButton_F, 
				"Displays in °F");
            toolTip1.SetToolTip(this.comboBox_HDlist,
                "List of hard drives detected");
			toolTip1.SetToolTip(this.label_temperature, 
				"Temperature of hard drive selected");
			toolTip1.SetToolTip(this.textBox_HDmodel, 
				"Model of hard drive selected");

			// version

			try
			{
                // Takes the eight characters after the first '=' in the assembly's full name and
                // appends them to "DiskAlarm ". The file is named by a relative path, so it
                // resolves against the current directory; on any failure the default version text
                // stays.
                System.Reflection.Assembly assemblyInfo = System.Reflection.Assembly.LoadFrom("DiskAlarm.exe");
                string strTitle = assemblyInfo.FullName;
                int indexVersion = assemblyInfo.FullName.IndexOf("=");
                version = "DiskAlarm " + strTitle.Substring(indexVersion + 1, 8);
			}
			catch
			{
			}

            // Load the alarm sound.
			try
			{
                // Loads the sound once from a relative path and swallows any failure here; Alarm
                // guards its own Play call with a try.
                player = new System.Media.SoundPlayer();
                player.SoundLocation = "alarm.wav";
 				player.Load();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Displays a form.
		/// </summary>
		public void MainFormLoad(object sender, EventArgs e)
		{
			// Both catch blocks below leave the same state: polling off, drive list disabled,
			// alarm flag cleared and model text empty.
			try
			{

                // MSStorageDriver_ATAPISmartData returns one instance per drive that reports SMART
                // data. Entries are keyed 0, 1, 2… in query order, and that key is the index the
                // rest of the form uses for the selected drive.
                // Mono raises Load again when the window is recreated (ShowInTaskbar), so the
                // entries are read afresh as timer1_Tick does.
                smartCollection.Clear();
                using (ManagementObjectSearcher searcher_smart = new ManagementObjectSearcher(@"root\WMI", "SELECT * FROM MSStorageDriver_ATAPISmartData"))
                {
                    Int32 cnt_smart = 0;
                    foreach (ManagementObject queryObj in searcher_smart.Get())
                    {
                        this.smart_values = (Byte[])queryObj["VendorSpecific"];
                        // Each entry holds the raw VendorSpecific bytes. smart_values is left
                        // holding the last drive's array until it is reset to entry 0 further
                        // down.
                        this.smartCollection.Add(cnt_smart, this.smart_values);
                        cnt_smart++;
                    }
                }
                // smart_nbr is static, and timer1_Tick compares its next count against this value
                // to detect that drives were added or removed.
                smart_nbr = this.smartCollection.Count;

                // test if no smart values
                if (smart_nbr == 0)
                {
                    this.timer1.Enabled = false;
                    this.comboBox_HDlist.Enabled = false;
                    MainForm.b_alarm = false;

                    this.textBox_HDmodel.Text = "";

                    System.Windows.Forms.MessageBox.Show(" No SMART values detected", "DiskAlarm");
                    return;
                }
                else
                {
                    // if 1 smart only 
                    if (smart_nbr == 1)
                    {
                        // With a single drive the prefix is empty, so the title reads like "45°C -
                        // DiskAlarm".
                        this.str_HD = "";
                    }
                    else
                    {
                        // Load always reads SMART entry 0, so with several drives the prefix
                        // starts at HD0.
                        this.str_HD = "HD0 = ";

                        this.comboBox_HDlist.Items.Clear();
                        string str_item;
                        for (Int32 j = 0; j < smart_nbr; j++)
                        {
                            str_item = "HD" + j.ToString();
                            // Each entry is "HD" plus its SMART key.
                            // ComboBox_HDlistSelectedIndexChanged turns the selected index
                            // straight into smart_index, so the list order must match the key
                            // order.
                            this.comboBox_HDlist.Items.Insert(0, str_item);
                        }
                    }

                    // HD
                    HardDisk hard;
                    hard = new HardDisk();

                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_DiskDrive"))
                    {
                        foreach (ManagementObject wmi_HD in searcher.Get())
                        {
                           // get the hard drive from collection
                           // using index
                           hard.Model = (string)wmi_HD["Model"];
                           hard.Index = (UInt32)wmi_HD["Index"];
                           hard.InterfaceType = (string)wmi_HD["InterfaceType"];
                           // Convert.ToUInt64 turns a missing Size into 0 instead of throwing.
                           hard.Size = Convert.ToUInt64(wmi_HD["Size"]);
                           hard.MediaType = (string)wmi_HD["MediaType"];

                           // Disks Type
                           // Si les infos concernent un disque dur
                           if (hard.MediaType != null)
                           {
                               // Only fixed or external hard disks are kept. Entries with other
                               // media types or a null MediaType are skipped, so hd_nbr can be
                               // smaller than smart_nbr.
                               if (hard.MediaType.Contains("Fixed hard disk") || hard.MediaType.Contains("External hard disk"))
                               {
                                   // HardDisk is a struct, so Add boxes a copy, and reusing hard
                                   // for the next drive leaves the stored entries unchanged.
                                   hdCollection.Add(hard);
                               }
                           }
                        }
                    }
                        // hd_nbr counts only the disks kept by the filter. timer1_Tick checks it
                        // against smart_nbr before indexing hdCollection.
                        hd_nbr = hdCollection.Count;

                        String str_hd_size;
                        String str_textBox_HDmodel;
                        if (this.hd_nbr == 0)
                        {
                            this.textBox_HDmodel.Text = ""; 
                            
                        }
                        else
                        {
                            // At load the first hard disk is shown, matching SMART entry 0 read
                            // below.
                            HardDisk hard_hd = (HardDisk)hdCollection[0];
                            // display size in GB 
                            str_hd_size = (hard_hd.Size / 1000 / 1000 / 1000).ToString() + " GB";

                            // model/size
                            str_textBox_HDmodel = hard_hd.Model + "\r\n" + str_hd_size;

                            // display model and size
                            this.textBox_HDmodel.Text = str_textBox_HDmodel;
                            HD_Model = hard_hd.Model;
                            HD_Size = str_hd_size;
                        }

                        // start smartCollection
                        this.smart_values = this.smartCollection[0]; 

                        Byte SMART_id = 0;
                        // scan smart through range sector
                        int i = 2;
                        // Steps through the array 12 bytes at a time from offset 2 (2, 14, 26, …)
                        // and compares each of those bytes with 194. On a match the loop breaks
                        // with i left at that offset, and the reading is taken from the byte five
                        // past it.
                        for (i = 2; i < smart_values.Length; i += 12)
                        {
                            SMART_id = this.smart_values[i];

                            // Temperature degrees ? (attribute 194, Celsius)
                            if (SMART_id == 194)
                            {
                                break;
                            }
                        }
                        // SMART_id keeps the last byte examined. If no step matched it is not 194,
                        // and an array of two bytes or fewer leaves it at 0, which also lands
                        // here.
                        if (SMART_id != 194)
                        {
                            this.timer1.Enabled = false;
                            this.comboBox_HDlist.Enabled = false;
                            MainForm.b_alarm = false;

                            this.textBox_HDmodel.Text = "";

                            System.Windows.Forms.MessageBox.Show("SMART values error", "DiskAlarm");
                            return;

                        }
                        //
                        temperature_C = smart_values[i+5];

						// int to double
						d_temperature_C = temperature_C;

						// double
						d_temperature_F = (d_temperature_C*9/5) + 32;

						// double to UInt32
						temperature_F = (UInt32)d_temperature_F;

						// displays in °C
						if(radioButton_C.Checked)
						{
                            // A raw byte of 45 shows as 45°C and 45*9/5+32 = 113°F. A byte of 46
                            // gives 114.8, shown as 114°F because the cast truncates.
                            label_temperature.Text = temperature_C.ToString() + "°C";
                            this.Text = str_HD + temperature_C.ToString() + "°C - DiskAlarm";
                            notifyIcon1.Text = str_HD + temperature_C.ToString() + "°C - DiskAlarm";
						}
						else
						{
							// °F
                            label_temperature.Text = temperature_F.ToString() + "°F";
                            this.Text = str_HD + temperature_F.ToString() + "°F - DiskAlarm";
                            notifyIcon1.Text = str_HD + temperature_F.ToString() + "°F - DiskAlarm";
						}
						GC.Collect();

						// This re-enables timer1, which every error path turns off. It is the only
						// place outside InitializeComponent that turns polling back on.
						timer1.Enabled=true;
                    }
			}
            catch (ManagementException err)
            {
                // WMI failures get the WMI message. Anything else, such as a cast failure on a WMI
                // property, falls to the general catch with the full exception text.
                this.timer1.Enabled = false;
                this.comboBox_HDlist.Enabled = false;
                MainForm.b_alarm = false;

                this.textBox_HDmodel.Text = "";

                System.Windows.Forms.MessageBox.Show("An error occurred while querying for WMI data: " + err.Message, "DiskAlarm");
            }
			catch(Exception err)
			{
                this.timer1.Enabled = false;
                this.comboBox_HDlist.Enabled = false;
                MainForm.b_alarm = false;

                this.textBox_HDmodel.Text = "";

                System.Windows.Forms.MessageBox.Show("SMART values error1: \r\n" + err.ToString(), "DiskAlarm");
			}

		}

        /// <summary>
        /// Calls the temperature alarm.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Save smartCollection count
                int smart_count_saved = smart_nbr;

                // Remove smartCollection from memory
                smartCollection.Clear();
                // The full SMART query runs on every tick, so a drive that appears or disappears
                // changes smart_nbr and the combo list.
                using (ManagementObjectSearcher searcher_smart = new ManagementObjectSearcher(@"root\WMI", "SELECT * FROM MSStorageDriver_ATAPISmartData"))
                {
                    Int32 cnt_smart = 0;
                    foreach (ManagementObject queryObj in searcher_smart.Get())
                    {
                        this.smart_values = (Byte[])queryObj["VendorSpecific"];
                        this.smartCollection.Add(cnt_smart, this.smart_values);
                        cnt_smart++;
                    }
                }
                smart_nbr = this.smartCollection.Count;

                // test if no smart values
                if (smart_nbr == 0)
                {
                    this.timer1.Enabled = false;
                    this.comboBox_HDlist.Enabled = false;
                    MainForm.b_alarm = false;

                    this.textBox_HDmodel.Text = "";

                    System.Windows.Forms.MessageBox.Show(" No SMART values detected", "DiskAlarm");
                    return;
                }
                else
                {
                    // SMART count different ? 
                    if (smart_count_saved != smart_nbr)
                    {
                        // When the count changes, the list is rebuilt and the selection returns to
                        // drive 0, because the old index may no longer exist.
                        this.comboBox_HDlist.Items.Clear();
                        String str_item;
                        for (Int32 j = 0; j < smart_nbr; j++)
                        {
                             str_item = "HD" + j.ToString();
                             this.comboBox_HDlist.Items.Insert(0, str_item);
                        }
                        smart_index = 0;
                        this.str_HD = "HD0 = ";
                    }
                    else if (smart_nbr == 1)
                    {
                        this.str_HD = "";
                    }
                    else
                    {
                        // With an unchanged count the prefix follows the current selection;
                        // smart_index 2 gives "HD2 = ".
                        this.str_HD = "HD" + smart_index + " = ";
                    }

                    // HD
                    HardDisk hard;
                    hard = new HardDisk();
                    // Cleared before each query so that hdCollection lists only the drives present
                    // now.
                    hdCollection.Clear();
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_DiskDrive"))
                    {
                    foreach (ManagementObject wmi_HD in searcher.Get())
                    {
                        // get the hard drive from collection
                        // using index
                        hard.Model = (string)wmi_HD["Model"];
                        hard.Index = (UInt32)wmi_HD["Index"];
                        hard.InterfaceType = (string)wmi_HD["InterfaceType"];
                        hard.Size = Convert.ToUInt64(wmi_HD["Size"]);
                        hard.MediaType = (string)wmi_HD["MediaType"];

                        // Disks Type
                        // Si les infos concernent un disque dur
                        if (hard.MediaType != null)
                        {
                            if (hard.MediaType.Contains("Fixed hard disk") || hard.MediaType.Contains("External hard disk"))
                            {
                                hdCollection.Add(hard);
                            }
                        }
                    }
                    }
                    hd_nbr = hdCollection.Count;

                    String str_hd_size;
                    String str_textBox_HDmodel;
                    if (this.hd_nbr == 0)
                    {
                        this.textBox_HDmodel.Text = "";

                    }
                    else
                    {
                        // With no more SMART entries than hard disks, smart_index (an index into
                        // the smart_nbr combo items) can index hdCollection directly. Otherwise
                        // the bound is checked first: with 3 SMART entries, 2 hard disks and
                        // selection 2, the model box is left empty.
                        if (smart_nbr <= this.hd_nbr)
                        {
                            HardDisk hard_hd = (HardDisk)hdCollection[smart_index];
                            // display size in GB 
                            str_hd_size = (hard_hd.Size / 1000 / 1000 / 1000).ToString() + " GB";

                            // model/size
                            str_textBox_HDmodel = hard_hd.Model + "\r\n" + str_hd_size;

                            // display model and size
                            this.textBox_HDmodel.Text = str_textBox_HDmodel;
                            HD_Model = hard_hd.Model;
                            HD_Size = str_hd_size;
                        }
                        else
                            // more SMART entries than hard disks:
                            // show the model only if the selection
                            // matches a detected hard disk
                            if (smart_index <= this.hd_nbr - 1)
                            {
                                HardDisk hard_hd = (HardDisk)hdCollection[smart_index];
                                // display size in GB 
                                str_hd_size = (hard_hd.Size / 1000 / 1000 / 1000).ToString() + " GB";

                                // model/size
                                str_textBox_HDmodel = hard_hd.Model + "\r\n" + str_hd_size;

                                // display model and size
                                this.textBox_HDmodel.Text = str_textBox_HDmodel;
                                HD_Model = hard_hd.Model;
                                HD_Size = str_hd_size;
                            }
                            else
                            {
                                this.textBox_HDmodel.Text = "";
                            }
                    }

                    // smart_index==#HD get by comboBox_HDlist.addItem(x)
                     this.smart_values = this.smartCollection[smart_index]; 

                    Byte SMART_id = 0;
                    // scan smart through range sector
                    int i = 2;
                    // Same 12-byte scan as in MainFormLoad, here over the selected drive's entry.
                    for (i = 2; i < smart_values.Length; i+=12)
                    {
                        SMART_id = this.smart_values[i];


                        // Temperature degrees ? (attribute 194, Celsius)
                        if (SMART_id == 194)
                        {
                            break;
                        }
                    }
                    // A drive without attribute 194 has no temperature to show. Its reading is
                    // skipped, and polling goes on so that another drive can be chosen.
                    if (SMART_id != 194)
                    {
                        // Clearing b_alarm makes Timer2Tick stop repeating balloons while this
                        // drive is selected.
                        b_alarm = false;
                        label_temperature.Text = "";
                        this.Text = "DiskAlarm";
                        notifyIcon1.Text = "DiskAlarm";
                        return;
                    }
                    
                    //
                    temperature_C = smart_values[i + 5];

					// int to double
					d_temperature_C = temperature_C;

					// double
					d_temperature_F = (d_temperature_C*9/5) + 32;

					// double to UInt32
					temperature_F = (UInt32)d_temperature_F;

					// record the reading for the Graph window
					timetempCollection[(uint)(DateTime.Now - start_time).TotalSeconds] = temperature_C + 1000 * (uint)smart_index;

					// displays in °C
					if(radioButton_C.Checked == true)
					{
						// The comparison below always uses Celsius. In °C mode alarm_C is
						// re-derived by rounding d_alarm_C up; in °F mode it keeps the rounded-up
						// value set by Button_apply_alarmClick or RadioButton_CCheckedChanged.
						alarm_C=(UInt32)Math.Ceiling(d_alarm_C);
					}else
					{
						alarm_F=(UInt32)d_alarm_F;
					}

					// si la temperature du disque dur est inférieure à l'alarme
					if(temperature_C < alarm_C)
					{
						// Only a strictly lower reading clears the alarm, so 50°C with alarm_C at
						// 50 still alarms.
						b_alarm = false;

						try
						{
							if(t_alarm!=null)
							{
								// Ending the balloon thread and setting it to null lets the next
								// alarm start a fresh one, so each alarm episode shows one
								// immediate balloon.
								t_alarm.Abort();
								t_alarm=null;
							}
						}catch
						{
						}

						// Back to 5-second polling and a black label after the blinking.
						timer1.Interval = 5000;
						label_temperature.ForeColor = Color.Black; 

						if(radioButton_C.Checked == true)
						{
                            label_temperature.Text = temperature_C.ToString() + "°C";
                            this.Text = str_HD + temperature_C.ToString() + "°C - DiskAlarm";
                            notifyIcon1.Text = str_HD + temperature_C.ToString() + "°C - DiskAlarm";
						}
						else
						{
							// °F
                            label_temperature.Text = temperature_F.ToString() + "°F";
                            this.Text = str_HD + temperature_F.ToString() + "°F - DiskAlarm";
                            notifyIcon1.Text = str_HD + temperature_F.ToString() + "°F - DiskAlarm";
						}
					} 
					else
					{
						// alarm
						b_alarm = true;

						try
						{
							if(t_alarm==null)
							{
								// Started only when no thread exists, so alarm ticks that follow
								// do not relaunch it.
								t_alarm = new Thread(new ThreadStart(this.Thread_Alarm));
								t_alarm.Start();
							}
						}catch
						{
						}

						// Alarm flips the display on every one-second tick while the reading stays
						// at or above alarm_C.
						this.Alarm();
					}
					GC.Collect();
                }
			}
            catch (ManagementException err)
            {
                // Polling stays off after either catch until MainFormLoad runs again.
                this.timer1.Enabled = false;
                MainForm.b_alarm = false;
                this.comboBox_HDlist.Enabled = false;

                this.textBox_HDmodel.Text = "";

                System.Windows.Forms.MessageBox.Show("An error occurred while querying for WMI data: " + err.Message, "DiskAlarm");
            }
			catch(Exception err)
			{
                this.timer1.Enabled = false;
                MainForm.b_alarm = false;
                this.comboBox_HDlist.Enabled = false;

                this.textBox_HDmodel.Text = "";

                System.Windows.Forms.MessageBox.Show("SMART values error2: \r\n" + err.ToString(), "DiskAlarm");
			}
		}

        /// <summary>
        /// Thread Alarm.
        /// </summary>
        private void Thread_Alarm()
		{
			// Runs once per alarm episode on its own thread and returns after requesting a
			// 10-second balloon. Nothing is shown unless the tray icon is visible.
			if(notifyIcon1.Visible == true)
			{
				if(radioButton_C.Checked == true)
				{
                    notifyIcon1.BalloonTipText = str_HD + temperature_C.ToString() + "°C";
				}else
				{
                    notifyIcon1.BalloonTipText = str_HD + temperature_F.ToString() + "°F";
				}

				notifyIcon1.ShowBalloonTip(10000);
			}
		}

        /// <summary>
        /// Timer 30 seconds if alarm and system tray shown.
        /// </summary>
        private void Timer2Tick(object sender, EventArgs e)
		{
			// Repeats the alarm balloon every 30 seconds for as long as b_alarm stays set and the
			// icon is visible.
			if(b_alarm == true && notifyIcon1.Visible == true)
			{
				if(radioButton_C.Checked == true)
				{
                    notifyIcon1.BalloonTipText = str_HD + temperature_C.ToString() + "°C";
				}else
				{
                    notifyIcon1.BalloonTipText = str_HD + temperature_F.ToString() + "°F";
				}

				notifyIcon1.ShowBalloonTip(10000);
			}
		}

        /// <summary>
        /// Applies new temperature alarm.
        /// </summary>
        private void Button_apply_alarmClick(object sender, EventArgs e)
		{
			UInt32 temperature = 0;

			try
			{
				// UInt32.Parse throws on empty, non-numeric, negative or too-large text, and the
				// catch turns that into an "Invalid input" mark.
				temperature = UInt32.Parse(textBox_Alarm.Text); 

				// Below 32°F the Celsius equivalent would be negative, which alarm_C, being
				// unsigned, cannot hold.
				if(radioButton_F.Checked && temperature < 32)
				{
					errorProvider1.SetError(textBox_Alarm, "Invalid input");
					return;
				}

				if(radioButton_C.Checked == true)
				{
					// Example: 55 gives d_alarm_F = 55*9/5+32 = 131, so alarm_F is 131.
					d_alarm_C = temperature;
					alarm_C=(UInt32)d_alarm_C;

					d_alarm_F=(temperature*9d/5d) + 32;
					alarm_F=(UInt32)d_alarm_F;
				}
				else
				{
					// Example: 120°F gives (120-32)*5/9 = 48.89, so alarm_C becomes 49, and a 48°C
					// reading (118.4°F) does not alarm.
					d_alarm_F = temperature;
					alarm_F=(UInt32)d_alarm_F;

					// (F - 32) * 5/9 = Celsius
					d_alarm_C = (((double)temperature-32)*5)/9;
					// rounded up, so that the alarm does not sound below the chosen °F
					alarm_C=(UInt32)Math.Ceiling(d_alarm_C);
				}

				// Setting an empty message removes the error icon left by an earlier invalid
				// entry.
				errorProvider1.SetError(textBox_Alarm, "");
			}catch
			{
				errorProvider1.SetError(textBox_Alarm, "Invalid input");
			}
		}

		/// <summary>
		/// Alarm ON.
		/// </summary>
		private void Alarm()
		{
			// Called on every alarm tick. The one-second interval and the flipped show_title make
			// the display alternate each second between a black label with the title and a red
			// label with an empty title.
			timer1.Interval = 1000; 
			show_title=!show_title;

			if(radioButton_C.Checked == true)
			{
                notifyIcon1.Text = str_HD + temperature_C.ToString() + "°C --> ALARM";
			}else
			{
                notifyIcon1.Text = str_HD + temperature_F.ToString() + "°F --> ALARM";
			}

			// The sound plays only on the visible half, so with Sounds checked it repeats about
			// every two seconds.
			if(show_title==true)
			{
				label_temperature.ForeColor = Color.Black;

				if(radioButton_C.Checked == true)
				{
					label_temperature.Text = temperature_C.ToString()+"°C";
					this.Text = str_HD + temperature_C.ToString()+"°C --> ALARM";
				}else
				{
					label_temperature.Text = temperature_F.ToString()+"°F";
					this.Text = str_HD + temperature_F.ToString()+"°F --> ALARM";
				}

				try
				{
					if (checkBox_sounds.Checked)
						player.Play();

				}
				catch
				{
				}
			}else
			{
				label_temperature.ForeColor = Color.Red; 
				if(radioButton_C.Checked == true)
				{
					label_temperature.Text = temperature_C.ToString()+"°C";
				}else
				{
					label_temperature.Text = temperature_F.ToString()+"°F";
				}
				this.Text = "";
			}
		}

        /// <summary>
        /// Enable or disable sound alarm.
        /// </summary>
        private void CheckBox_soundsCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if(checkBox_sounds.Checked == true)
				{
				}
			}catch
			{
			}
		}

        /// <summary>
        /// Restore window.
        /// </summary>
        private void OpenToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Reverses the three steps MainFormFormClosing takes when hiding to the tray:
			// un-minimize, activate and show in the taskbar.
			if(this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}
			this.Activate();
			this.ShowInTaskbar=true;
		}

        /// <summary>
        /// Command Exit (System Tray).
        /// </summary>
        private void ExitToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// close form
			try
			{
				// The finally block disposes the form and exits even if Abort throws.
				if(t_alarm!=null)
				{
					t_alarm.Abort();
				}
			}catch
			{
			}finally
			{
				this.Dispose();
				System.Windows.Forms.Application.Exit();
			}
		}

        /// <summary>
        /// Double click on system tray icon.
        /// </summary>
        private void NotifyIcon1MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}
			this.Activate();
			this.ShowInTaskbar=true;
		}

        /// <summary>
        /// Form closed. Possible to close it to system tray.
        /// </summary>
        private void MainFormFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// si on veut être notifier dans la barre systeme, il ne faut pas quitter
			if(checkBox_systray.Checked == true && e.CloseReason == CloseReason.UserClosing)
			{
				// Closing the window with System Tray checked only hides the form. The tray
				// menu's Exit is then the way to quit; a session that ends closes it.
				e.Cancel = true;

				// Hiding depends on the System Tray box being checked; the minimized form leaves
				// the taskbar and stays reachable through the icon.
				notifyIcon1.Visible = true;

				WindowState = FormWindowState.Minimized;
				this.ShowInTaskbar=false;
			}
			// Application.Exit closes this form again; Mono's does not guard against that re-entry.
			else if (e.CloseReason != CloseReason.ApplicationExitCall)
			{
				// arrete l'application
				Application.Exit();
			}
		}

        /// <summary>
        /// Shows on top.
        /// </summary>
        private void CheckBox_TopCheckedChanged(object sender, System.EventArgs e)
		{
			TopMost=checkBox_Top.Checked;
		}

        /// <summary>
        /// Shows temperature in Celsius or Fahrenheit. Init alarm here.
        /// </summary>
        private void RadioButton_CCheckedChanged(object sender, System.EventArgs e)
		{
			//
			temperature_C=(UInt32)d_temperature_C;
			// Raised on both checking and unchecking °C. °F has no handler, so switching either
			// way runs this. The integers are re-derived from the doubles so that repeated
			// switching does not compound rounding.
			temperature_F=(UInt32)d_temperature_F;

			// alarm_C is rounded up exactly as in Button_apply_alarmClick, so the comparison below
			// matches the one timer1_Tick makes.
			alarm_C=(UInt32)Math.Ceiling(d_alarm_C);
			alarm_F=(UInt32)d_alarm_F;

			// choix celsius
			if(radioButton_C.Checked)
			{
				// label alarme °C
				label_alarm_degre.Text = "°C";
				// The alarm box is rewritten in the new unit; a 50°C alarm shows as 122 after
				// switching to °F.
				str_C_or_F = "C";

				// textBox alarme °C
				textBox_Alarm.Text = alarm_C.ToString();
			}
			else // fahrenheit
			{
				// label alarme °F
				label_alarm_degre.Text = "°F";
				str_C_or_F = "F";

				// textBox alarme °F
				textBox_Alarm.Text = alarm_F.ToString();
			}

			// si la temperature du disque dur est inférieure à l'alarme
			if(temperature_C < alarm_C)
			{
				// on affiche la température du disque dur
				label_temperature.ForeColor = Color.Black; 
				
				if(radioButton_C.Checked)
				{
                    label_temperature.Text = temperature_C.ToString() + "°C";
                    this.Text = str_HD + temperature_C.ToString() + "°C - DiskAlarm";
                    notifyIcon1.Text = str_HD + temperature_C.ToString() + "°C - DiskAlarm";
				}
				else
				{
					// °F
                    label_temperature.Text = temperature_F.ToString() + "°F";
                    this.Text = str_HD + temperature_F.ToString() + "°F - DiskAlarm";
                    notifyIcon1.Text = str_HD + temperature_F.ToString() + "°F - DiskAlarm";
				}
			} 
			else 
			{
				// on affiche la température du disque dur
				// et l'alarm est déclanchée
				label_temperature.ForeColor = Color.Red; // alarme ?

				//
				if(radioButton_C.Checked)
				{
					// At or above the alarm, the label turns red and the tray text says ALARM
					// right away. The blinking, the sound and the shorter interval are left to
					// timer1_Tick.
					label_temperature.Text = temperature_C.ToString()+"°C";
					this.Text =  str_HD + temperature_C.ToString()+"°C - DiskAlarm";
                    notifyIcon1.Text = str_HD + temperature_C.ToString() + "°C --> ALARM";
				}
				else
				{
					// °F
                    label_temperature.Text = temperature_F.ToString() + "°F";
                    this.Text = str_HD + temperature_F.ToString() + "°F - DiskAlarm";
                    notifyIcon1.Text = str_HD + temperature_F.ToString() + "°F --> ALARM";
				}
			}
				
			// The box now holds a value written by this method, so any earlier error mark is
			// removed.
			errorProvider1.SetError(textBox_Alarm, "");
		}

        /// <summary>
        /// Displays info about.
        /// </summary>
        private void Button_AboutClick(object sender, System.EventArgs e)
		{
			About formAbout;
			formAbout = new About();
			// Modal: the main form does not take input until About closes, while its timers keep
			// firing.
			formAbout.ShowDialog();
		}

        /// <summary>
        /// Ensables system tray.
        /// </summary>
        private void CheckBox_systrayCheckedChanged(object sender, System.EventArgs e)
		{
			// The hide-to-tray behaviour in MainFormFormClosing depends on this same checkbox.
			if(checkBox_systray.Checked == true)
			{
				// montre le notifyIcon1
				notifyIcon1.Visible = true;
			}
			else
			{
				// cache le notifyIcon1
				notifyIcon1.Visible = false;
			}
		}

        /// <summary>
        /// New HD selected.
        /// </summary>
        private void ComboBox_HDlistSelectedIndexChanged(object sender, EventArgs e)
        {
            // Takes effect on the next timer1_Tick, which reads smartCollection[smart_index]; the
            // display is not refreshed here.
            smart_index = comboBox_HDlist.SelectedIndex;
        }

		/// <summary>
		/// Also reached from ExitToolStripMenuItemClick. The balloon thread is aborted before the
		/// component container is released.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // close thread
            try
            {
                if (t_alarm != null)
                {
                    t_alarm.Abort();
                }
            }
            catch
            {
            }
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// radioButton_C is checked before its CheckedChanged handler is attached, so the handler
		/// does not run during setup. Both timers start enabled, at 5 s and 30 s, and AcceptButton
		/// makes Enter apply the alarm value.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.label_temperature = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.textBox_Alarm = new System.Windows.Forms.TextBox();
			this.label_alarm_degre = new System.Windows.Forms.Label();
			this.button_apply_alarm = new System.Windows.Forms.Button();
			this.checkBox_sounds = new System.Windows.Forms.CheckBox();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkBox_systray = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.checkBox_Top = new System.Windows.Forms.CheckBox();
			this.radioButton_C = new System.Windows.Forms.RadioButton();
			this.radioButton_F = new System.Windows.Forms.RadioButton();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.button_About = new System.Windows.Forms.Button();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.comboBox_HDlist = new System.Windows.Forms.ComboBox();
			this.textBox_HDmodel = new System.Windows.Forms.TextBox();
			this.contextMenuStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// label_temperature
			// 
			this.label_temperature.AutoSize = true;
			this.label_temperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_temperature.ForeColor = System.Drawing.Color.Black;
			this.label_temperature.Location = new System.Drawing.Point(76, 45);
			this.label_temperature.Name = "label_temperature";
			this.label_temperature.Size = new System.Drawing.Size(132, 55);
			this.label_temperature.TabIndex = 3;
			this.label_temperature.Text = "00°C";
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 5000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// textBox_Alarm
			// 
			this.errorProvider1.SetIconPadding(this.textBox_Alarm, 15);
			this.textBox_Alarm.Location = new System.Drawing.Point(11, 15);
			this.textBox_Alarm.Name = "textBox_Alarm";
			this.textBox_Alarm.Size = new System.Drawing.Size(38, 20);
			this.textBox_Alarm.TabIndex = 2;
			this.textBox_Alarm.Text = "50";
			this.textBox_Alarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label_alarm_degre
			// 
			this.label_alarm_degre.Location = new System.Drawing.Point(48, 13);
			this.label_alarm_degre.Name = "label_alarm_degre";
			this.label_alarm_degre.Size = new System.Drawing.Size(21, 23);
			this.label_alarm_degre.TabIndex = 2;
			this.label_alarm_degre.Text = "°C";
			this.label_alarm_degre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button_apply_alarm
			// 
			this.button_apply_alarm.Location = new System.Drawing.Point(80, 13);
			this.button_apply_alarm.Name = "button_apply_alarm";
			this.button_apply_alarm.Size = new System.Drawing.Size(50, 23);
			this.button_apply_alarm.TabIndex = 3;
			this.button_apply_alarm.Text = "Apply";
			this.button_apply_alarm.UseVisualStyleBackColor = true;
			this.button_apply_alarm.Click += new System.EventHandler(this.Button_apply_alarmClick);
			// 
			// checkBox_sounds
			// 
			this.checkBox_sounds.Location = new System.Drawing.Point(192, 13);
			this.checkBox_sounds.Name = "checkBox_sounds";
			this.checkBox_sounds.Size = new System.Drawing.Size(63, 24);
			this.checkBox_sounds.TabIndex = 4;
			this.checkBox_sounds.Text = "Sounds";
			this.checkBox_sounds.UseVisualStyleBackColor = true;
			this.checkBox_sounds.CheckedChanged += new System.EventHandler(this.CheckBox_soundsCheckedChanged);
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
			this.notifyIcon1.BalloonTipTitle = "ALARM!";
			this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "00°C";
			this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon1MouseDoubleClick);
			// 
			// contextMenuStrip1
			// 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(161, 48);
			this.contextMenuStrip1.Text = "DiskAlarm";
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.openToolStripMenuItem.Text = "Open DiskAlarm";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItemClick);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItemClick);
			// 
			// checkBox_systray
			// 
			this.checkBox_systray.Location = new System.Drawing.Point(69, 153);
			this.checkBox_systray.Name = "checkBox_systray";
			this.checkBox_systray.Size = new System.Drawing.Size(85, 24);
			this.checkBox_systray.TabIndex = 5;
			this.checkBox_systray.Text = "System Tray";
			this.checkBox_systray.UseVisualStyleBackColor = true;
			this.checkBox_systray.CheckedChanged += new System.EventHandler(this.CheckBox_systrayCheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button_apply_alarm);
			this.groupBox1.Controls.Add(this.textBox_Alarm);
			this.groupBox1.Controls.Add(this.checkBox_sounds);
			this.groupBox1.Controls.Add(this.label_alarm_degre);
			this.groupBox1.Location = new System.Drawing.Point(12, 99);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(261, 42);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Alarm";
			// 
			// checkBox_Top
			// 
			this.checkBox_Top.Location = new System.Drawing.Point(13, 153);
			this.checkBox_Top.Name = "checkBox_Top";
			this.checkBox_Top.Size = new System.Drawing.Size(45, 24);
			this.checkBox_Top.TabIndex = 4;
			this.checkBox_Top.Text = "Top";
			this.checkBox_Top.UseVisualStyleBackColor = true;
			this.checkBox_Top.CheckedChanged += new System.EventHandler(this.CheckBox_TopCheckedChanged);
			// 
			// radioButton_C
			// 
			this.radioButton_C.Checked = true;
			this.radioButton_C.Location = new System.Drawing.Point(167, 142);
			this.radioButton_C.Name = "radioButton_C";
			this.radioButton_C.Size = new System.Drawing.Size(38, 24);
			this.radioButton_C.TabIndex = 6;
			this.radioButton_C.TabStop = true;
			this.radioButton_C.Text = "°C";
			this.radioButton_C.UseVisualStyleBackColor = true;
			this.radioButton_C.CheckedChanged += new System.EventHandler(this.RadioButton_CCheckedChanged);
			// 
			// radioButton_F
			// 
			this.radioButton_F.Location = new System.Drawing.Point(167, 160);
			this.radioButton_F.Name = "radioButton_F";
			this.radioButton_F.Size = new System.Drawing.Size(38, 24);
			this.radioButton_F.TabIndex = 7;
			this.radioButton_F.Text = "°F";
			this.radioButton_F.UseVisualStyleBackColor = true;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// button_About
			// 
			this.button_About.Location = new System.Drawing.Point(225, 154);
			this.button_About.Name = "button_About";
			this.button_About.Size = new System.Drawing.Size(49, 23);
			this.button_About.TabIndex = 8;
			this.button_About.Text = "About...";
			this.button_About.UseVisualStyleBackColor = true;
			this.button_About.Click += new System.EventHandler(this.Button_AboutClick);
			// 
			// timer2
			// 
			this.timer2.Enabled = true;
			this.timer2.Interval = 30000;
			this.timer2.Tick += new System.EventHandler(this.Timer2Tick);
			// 
			// comboBox_HDlist
			// 
			this.comboBox_HDlist.FormattingEnabled = true;
            this.comboBox_HDlist.Items.AddRange(new object[] {
            "HD0"});
			this.comboBox_HDlist.Location = new System.Drawing.Point(4, 8);
			this.comboBox_HDlist.Name = "comboBox_HDlist";
			this.comboBox_HDlist.Size = new System.Drawing.Size(56, 21);
			this.comboBox_HDlist.Sorted = true;
			this.comboBox_HDlist.TabIndex = 1;
			this.comboBox_HDlist.Text = "HD0";
			this.comboBox_HDlist.SelectedIndexChanged += new System.EventHandler(this.ComboBox_HDlistSelectedIndexChanged);
			// 
			// textBox_HDmodel
			// 
			this.textBox_HDmodel.Location = new System.Drawing.Point(64, 8);
			this.textBox_HDmodel.Multiline = true;
			this.textBox_HDmodel.Name = "textBox_HDmodel";
			this.textBox_HDmodel.ReadOnly = true;
			this.textBox_HDmodel.Size = new System.Drawing.Size(215, 35);
			this.textBox_HDmodel.TabIndex = 2;
			this.textBox_HDmodel.WordWrap = false;
			// 
			// MainForm
			// 
            this.AcceptButton = this.button_apply_alarm;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 184);
			this.Controls.Add(this.textBox_HDmodel);
			this.Controls.Add(this.comboBox_HDlist);
			this.Controls.Add(this.button_About);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.radioButton_F);
			this.Controls.Add(this.radioButton_C);
			this.Controls.Add(this.checkBox_Top);
			this.Controls.Add(this.checkBox_systray);
			this.Controls.Add(this.label_temperature);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DiskAlarm";
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
			this.contextMenuStrip1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
};
