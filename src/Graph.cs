/*
 * Draws a live chart of temperature samples against time and rebuilds it on every timer tick. Each
 * tick makes a fresh bitmap and reads settings and sample collections from static members of
 * MainForm. It maps each sample to a pixel point, draws the grid, the alarm line and coloured
 * segments, then swaps the bitmap into the picture box. The mouse handlers only record the cursor
 * X, and the next tick reads it to show a cursor line and readout in place of the last sample. The
 * combo box sets x_scale, which the following tick uses for both the curve and the axis labels
 * from FormatX and FormatY.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace DiskAlarm
{
	public class Graph : Form
	{	
		/// <summary>
		/// These fields are static, so every Graph instance shares them; each tick overwrites w and
		/// h from the picture box size and copies x_offset from MainForm.
		/// </summary>
		public static int w = 600;
		public static int h = 250;
		/// <summary>
		/// x_scale is the window span in seconds and y_scale the temperature at the top edge, so 0
		/// to 70 degrees fills the height and each of the seven grid bands is 10 degrees.
		/// </summary>
		public static int x_scale = 3600;
		public static int x_offset = 0;
		public static double y_scale = 70.0;
		
		/// <summary>
		/// The pixel points are rebuilt each tick; a Y of 100000 or more marks a sleep point rather
		/// than a pixel row.
		/// </summary>
		Collection<Point> colTimeTempPoint = new Collection<Point>();	
		private int x = 0;
		private int y = 0;
		private uint last_time = 0;
		private uint last_temp = 0;
		/// <summary>
		/// Pixel row of the alarm temperature; a segment with either end below it (larger Y) is
		/// drawn blue.
		/// </summary>
		private int ref_alarm = 100;
		/// <summary>
		/// Cursor X in picture-box pixels, where 0 means no cursor; the mouse handlers set it and
		/// Timer1Tick reads it.
		/// </summary>
		private int x_mouse = 0;
		private int y_mouse = 0;

		public Graph()
		{		
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			x_scale = 3600;
			y_scale = 70.0;
			// Selecting index 0 also raises SelectedIndexChanged, which sets x_scale to 3600
			// again.
			comboBox_xscale.SelectedIndex = 0;
			comboBox_xscale.Text = "1 Hour";
			toolTip1.SetToolTip(this.comboBox_xscale, "Select the Time Scale");
		}

		void Timer1Tick(object sender, EventArgs e)
		{ 				
			// Any exception in a tick is caught and dropped, so the previous bitmap stays on
			// screen until a later tick succeeds.
			try
			{
				w = pictureBox1.Width;
				h = pictureBox1.Height;
				// A new bitmap is made each tick at the current picture-box size, so resizing the
				// form rescales the chart.
				Bitmap oBitmap = new Bitmap(w, h);
				Graphics oGraphics = Graphics.FromImage(oBitmap);
				Pen oPen = new Pen(Color.Black);
				oPen.DashStyle = DashStyle.Dot;
				x_offset = MainForm.x_offset;
				// When smart_nbr is 1 the title gets no "HD" prefix with smart_index. Otherwise
				// graph_title_date adds the start date and graph_title_hd_infos adds model and
				// size, but graph_title_default overrides both.
				if (MainForm.graph_title_default)
				{
					if (MainForm.smart_nbr == 1)
					{
						this.Text = "Graph";
					}
					else
					{
						this.Text = "HD" + MainForm.smart_index + " - Graph";
					}
				}
				else
				{
					string str_date = MainForm.start_time.ToShortDateString();
					string str_HD_infos = MainForm.HD_Model + " - " + MainForm.HD_Size;
					if (MainForm.graph_title_date)
					{
						if (MainForm.graph_title_hd_infos)
						{
							if (MainForm.smart_nbr == 1)
							{
								this.Text = str_HD_infos + " - " + str_date + " - Graph";
							}
							else
							{
								this.Text = "HD" + MainForm.smart_index + " - " + str_HD_infos + " - " + str_date + " - Graph";
							}
						}
						else
						{
							if (MainForm.smart_nbr == 1)
							{
								this.Text = str_date + " - Graph";
							}
							else
							{
								this.Text = "HD" + MainForm.smart_index + " - " + str_date + " - Graph";
							}
						}
					}
					else
					{
						if (MainForm.graph_title_hd_infos)
						{
							if (MainForm.smart_nbr == 1)
							{
								this.Text = str_HD_infos + " - Graph";
							}
							else
							{
								this.Text = "HD" + MainForm.smart_index + " - " + str_HD_infos + " - Graph";
							}
						}
						else
						{
							if (MainForm.smart_nbr == 1)
							{
								this.Text = "Graph";
							}
							else
							{
								this.Text = "HD" + MainForm.smart_index + " - Graph";
							}
						}
					}
				}
				// Uses the same mapping as the samples: with h = 350 and alarm_C = 50, 350 -
				// 50*350/70 = 100.
				ref_alarm = (int)Math.Round(h - (double)MainForm.alarm_C * h / y_scale);
				//Lignes Y
				if(MainForm.graph_lines_Y)
				{
					// Each horizontal grid line is drawn unless it lands on the alarm row while
					// the alarm line is enabled, so the orange dash is not overdrawn by a dotted
					// line.
					if(ref_alarm != (int)Math.Round(6.0 * h / 7.0))
					{
						oGraphics.DrawLine(oPen, 0, 6*h/7, w, 6*h/7);
					}					
					else if(MainForm.graph_lines_Alarm == false)
					{
						oGraphics.DrawLine(oPen, 0, 6*h/7, w, 6*h/7);
					}
					if(ref_alarm != (int)Math.Round(5.0 * h / 7.0))
					{
						oGraphics.DrawLine(oPen, 0, 5*h/7, w, 5*h/7);
					}
					else if(MainForm.graph_lines_Alarm == false)
					{
						oGraphics.DrawLine(oPen, 0, 5*h/7, w, 5*h/7);
					}
					if(ref_alarm != (int)Math.Round(4.0 * h / 7.0))
					{
						oGraphics.DrawLine(oPen, 0, 4*h/7, w, 4*h/7);
					}
					else if(MainForm.graph_lines_Alarm == false)
					{
						oGraphics.DrawLine(oPen, 0, 4*h/7, w, 4*h/7);
					}
					if(ref_alarm != (int)Math.Round(3.0 * h / 7.0))
					{
						oGraphics.DrawLine(oPen, 0, 3*h/7, w, 3*h/7);
					}
					else if(MainForm.graph_lines_Alarm == false)
					{
						oGraphics.DrawLine(oPen, 0, 3*h/7, w, 3*h/7);
					}
					if(ref_alarm != (int)Math.Round(2.0 * h / 7.0))
					{
						oGraphics.DrawLine(oPen, 0, 2*h/7, w, 2*h/7);
					}
					else if(MainForm.graph_lines_Alarm == false)
					{
						oGraphics.DrawLine(oPen, 0, 2*h/7, w, 2*h/7);
					}
					if(ref_alarm != (int)Math.Round(1.0 * h / 7.0))
					{
						oGraphics.DrawLine(oPen, 0, h/7, w, h/7);
					}
					else if(MainForm.graph_lines_Alarm == false)
					{
						oGraphics.DrawLine(oPen, 0, h/7, w, h/7);
					}					
				}
				//Lignes X
				if(MainForm.graph_lines_X)
				{						
					// These lines split the width into six equal parts, matching the six X labels
					// placed by FormatX.
					oGraphics.DrawLine(oPen, w/6, 0, w/6, h);
					oGraphics.DrawLine(oPen, 2*w/6, 0, 2*w/6, h);
					oGraphics.DrawLine(oPen, 3*w/6, 0, 3*w/6, h);
					oGraphics.DrawLine(oPen, 4*w/6, 0, 4*w/6, h);
					oGraphics.DrawLine(oPen, 5*w/6, 0, 5*w/6, h);
				}
				//Ecart alarme
				if(MainForm.graph_lines_Alarm)
				{
					// The alarm line is drawn after the grid so it sits on top of it.
					oPen.Dispose();
					oPen = new Pen(Color.Orange);
					oPen.DashStyle = DashStyle.Dash;
					oGraphics.DrawLine(oPen, 0, ref_alarm, w, ref_alarm);
				}
				FormatX();
				FormatY();
				x = 0;
				y = 0;
				// Per-tick state is reset so last_time and last_temp reflect only points plotted
				// this tick; both stay 0 if nothing is plotted.
				colTimeTempPoint = new Collection<Point>();
				last_time = 0;
				last_temp = 0;
				uint u_degrees = 0;
				foreach (KeyValuePair<uint,uint> uintp in MainForm.timetempCollection)
				{
					// The loop stops at the first key past the right edge; keys are seconds from
					// MainForm.start_time, shifted by x_offset. With x_scale 3600 and offset 0,
					// key 3600 ends the loop.
					if (uintp.Key > x_scale - 1 - x_offset)
					{
						break;
					}
					u_degrees = uintp.Value;
					// A value of 100000 or more keeps its raw value as Y. It is added only right
					// after a normal point, so leading and repeated sleep markers are dropped. Its
					// X uses integer division, not rounding.
					if (u_degrees >= 100000)
					{
						x = w * (int)(uintp.Key + x_offset) / x_scale;
						y = (int)u_degrees;
						if (colTimeTempPoint.Count != 0)
						{
							if (colTimeTempPoint[colTimeTempPoint.Count - 1].Y < 100000)
							{
								colTimeTempPoint.Add(new Point(x, y));
							}
						}
					}
					else
					{
						// Otherwise 10000 is stripped, and the thousands digit (1, 2 or 3) must
						// equal smart_index. With smart_index 0 only values under 1000 pass; with
						// 1 to 3, values under 1000 are skipped. For example, 2045 with
						// smart_index 2 plots 45 degrees.
						if (u_degrees >= 10000)
						{
							u_degrees -= 10000;
						}
						if (u_degrees >= 1000 || MainForm.smart_index == 0)
						{
							if (u_degrees >= 3000)
							{
								if (MainForm.smart_index != 3)
								{
									continue;
								}
								u_degrees -= 3000;
							}
							else if (u_degrees >= 2000)
							{
								if (MainForm.smart_index != 2)
								{
									continue;
								}
								u_degrees -= 2000;
							}
							else if (u_degrees >= 1000)
							{
								if (MainForm.smart_index != 1)
								{
									continue;
								}
								u_degrees -= 1000;
							}
							// With w 600, x_scale 3600, key 1800 and offset 0, x = 300; with h 350
							// and 40 degrees, y = 350 - 200 = 150.
							x = (int)Math.Round((double)w * (uintp.Key + x_offset) / x_scale);
							y = (int)Math.Round(h - (double)u_degrees * h / y_scale);
							colTimeTempPoint.Add(new Point(x, y));
							last_time = uintp.Key;
							last_temp = u_degrees;
						}
					}
				}
				int nbr_points = colTimeTempPoint.Count;
				// Each segment joins point j-1 to point j, so fewer than two points draw nothing.
				for (int j = 1; j < nbr_points; j++)
				{				
					oPen.Dispose();
					// A sleep point takes the Y of the next point, or of the previous one when it
					// is last. It is stored back, so the following segment starts from the
					// replaced point; the segment into it is drawn as a green dotted line.
					if (colTimeTempPoint[j].Y >= 100000)
					{
						oPen = new Pen(Color.LightGreen, 2.0f);
						oPen.DashStyle = DashStyle.Dot;
						int x_sleep = colTimeTempPoint[j].X;
						int y_sleep = 0;
						if (nbr_points >= j + 2)
						{
							y_sleep = colTimeTempPoint[j + 1].Y;
						}
						else
						{
							y_sleep = colTimeTempPoint[j - 1].Y;
						}
						colTimeTempPoint[j] = new Point(x_sleep, y_sleep);
					}
					else
					{
						// A segment is red only when both ends are at or above the alarm row (Y at
						// most ref_alarm); otherwise it is blue.
						if (colTimeTempPoint[j - 1].Y > ref_alarm || colTimeTempPoint[j].Y > ref_alarm)
						{
							oPen = new Pen(Color.Blue, 2.0f);
						}
						else
						{
							oPen = new Pen(Color.Red, 2.0f);
						}
						oPen.DashStyle = DashStyle.Solid;
					}
					// A segment whose start point has Y exactly 0 is not drawn.
					if (colTimeTempPoint[j - 1].Y != 0)
					{
						oGraphics.DrawLine(oPen, colTimeTempPoint[j - 1], colTimeTempPoint[j]);
					}
				}
				//Curseur souris
				if (x_mouse != 0)
				{
					// Ticks run faster while the cursor is over the chart so the readout follows
					// the mouse, and go back to 250 ms otherwise.
					timer1.Interval = 100;
					oPen.Dispose();
					oPen = new Pen(Color.DarkRed);
					oPen.DashStyle = DashStyle.Dash;
					oGraphics.DrawLine(oPen, x_mouse, 0, x_mouse, h);
					// This reverses the X mapping: x_mouse 300 with x_scale 3600 and w 600 gives
					// 1800 s, minus x_offset.
					int mouse_sec = x_mouse * x_scale / w - x_offset;
					DateTime dt_temp = MainForm.start_time.AddSeconds(mouse_sec);
					if (MainForm.graph_title_default)
					{
						label_last_time.Text = "Time: " + dt_temp.ToLongTimeString();
					}
					else if (MainForm.graph_title_date)
					{
						label_last_time.Text = "Time: " + dt_temp.ToString();
					}
					else
					{
						label_last_time.Text = "Time: " + dt_temp.ToLongTimeString();
					}
					// While the cursor is shown, the axis labels switch to dark red clock times.
					// FormatX set them black earlier in this tick, so they revert once the cursor
					// leaves.
					int temp_t = -x_offset;
					DateTime dt_t = MainForm.start_time.AddSeconds(temp_t);
					label_x0.ForeColor = Color.DarkRed;
					label_x0.Text = dt_t.ToLongTimeString();
					temp_t = x_scale / 6 - x_offset;
					dt_t = MainForm.start_time.AddSeconds(temp_t);
					label_x1.ForeColor = Color.DarkRed;
					label_x1.Text = dt_t.ToLongTimeString();
					temp_t = x_scale * 2 / 6 - x_offset;
					dt_t = MainForm.start_time.AddSeconds(temp_t);
					label_x2.ForeColor = Color.DarkRed;
					label_x2.Text = dt_t.ToLongTimeString();
					temp_t = x_scale * 3 / 6 - x_offset;
					dt_t = MainForm.start_time.AddSeconds(temp_t);
					label_x3.ForeColor = Color.DarkRed;
					label_x3.Text = dt_t.ToLongTimeString();
					temp_t = x_scale * 4 / 6 - x_offset;
					dt_t = MainForm.start_time.AddSeconds(temp_t);
					label_x4.ForeColor = Color.DarkRed;
					label_x4.Text = dt_t.ToLongTimeString();
					temp_t = x_scale * 5 / 6 - x_offset;
					dt_t = MainForm.start_time.AddSeconds(temp_t);
					label_x5.ForeColor = Color.DarkRed;
					label_x5.Text = dt_t.ToLongTimeString();
					label_x_time.Text = "";
					int y_under_mouse = 0;
					if (nbr_points == 0)
					{
						y_under_mouse = 0;
					}
					else
					{
						// 0 means no data under the cursor. The loop keeps the Y of the last point
						// at or left of the cursor, or of an exact match.
						if (x_mouse < colTimeTempPoint[0].X || x_mouse > colTimeTempPoint[nbr_points - 1].X)
						{
							y_under_mouse = 0;
						}
						else
						{
							for (int k = 0; k < nbr_points; k++)
							{
								if (x_mouse == colTimeTempPoint[k].X)
								{
									y_under_mouse = colTimeTempPoint[k].Y;
									break;
								}
								if (x_mouse <= colTimeTempPoint[k].X)
								{
									break;
								}
								y_under_mouse = colTimeTempPoint[k].Y;
							}
						}
					}
					int x_sleep_start = 0;
					int x_sleep_end = 0;
					// Sleep spans override the point lookup: if the cursor X falls in (start, end]
					// after both ends are mapped to pixels, the value becomes 100000 and the
					// readout shows Sleep.
					foreach (KeyValuePair<uint,uint> uintp2 in MainForm.sleepCollection)
					{
						x_sleep_start = w * (int)(uintp2.Key + x_offset) / x_scale;
						x_sleep_end = w * (int)(uintp2.Value + x_offset) / x_scale;
						if (x_mouse > x_sleep_start && x_mouse <= x_sleep_end)
						{
							y_under_mouse = 100000;
							break;
						}
					}
					int mouse_degree = 0;
					if (y_under_mouse == 0)
					{
						label_last_temp.ForeColor = Color.Blue;
						label_last_temp.Text = "Temperature: ??";
					}
					else if (y_under_mouse == 100000)
					{
						label_last_temp.ForeColor = Color.Green;
						label_last_temp.Text = "Temperature: (Sleep)";
					}
					else
					{
						// This reverses the Y mapping: with h 350 and Y 150, 200*70/350 gives 40
						// degrees. The alarm comparison uses this Celsius value even when
						// Fahrenheit is shown.
						mouse_degree = (int)Math.Round((h - y_under_mouse) * y_scale / h);
						if (mouse_degree >= MainForm.alarm_C)
						{
							label_last_temp.ForeColor = Color.Red;
						}
						else
						{
							label_last_temp.ForeColor = Color.Blue;
						}
						if (MainForm.str_C_or_F == "C")
						{
							label_last_temp.Text = "Temperature: " + mouse_degree + "°C";
						}
						else
						{
							// Integer math truncates: 41 becomes 369/5 = 73, plus 32 gives 105.
							label_last_temp.Text = "Temperature: " + (mouse_degree * 9 / 5 + 32) + "°F";
						}
					}
				}
				else
				{
					timer1.Interval = 250;
					// Without a cursor the readout shows the newest plotted point; if no points
					// were plotted, "??" replaces the colour and text set just before.
					if (last_temp >= MainForm.alarm_C)
					{
						label_last_temp.ForeColor = Color.Red;
					}
					else
					{
						label_last_temp.ForeColor = Color.Blue;
					}
					if (MainForm.str_C_or_F == "C")
					{
						label_last_temp.Text = "Last Temperature: " + last_temp + "°C";
					}
					else
					{
						label_last_temp.Text = "Last Temperature: " + (last_temp * 9 / 5 + 32) + "°F";
					}
					if (colTimeTempPoint.Count == 0)
					{
						label_last_temp.ForeColor = Color.Blue;
						label_last_temp.Text = "Last Temperature: ??";
					}
					// last_time stays 0 when nothing was plotted, so the time shown is then
					// start_time itself.
					DateTime dt_temp2 = MainForm.start_time.AddSeconds(last_time);
					if (MainForm.graph_title_default)
					{
						label_last_time.Text = "Last Time: " + dt_temp2.ToLongTimeString();
					}
					else if (MainForm.graph_title_date)
					{
						label_last_time.Text = "Last Time: " + dt_temp2.ToString();
					}
					else
					{
						label_last_time.Text = "Last Time: " + dt_temp2.ToLongTimeString();
					}
				}
				// The new bitmap is assigned before the old one is disposed, so the picture box
				// never refers to a disposed image.
				Image old_image = pictureBox1.Image;
				pictureBox1.Image = oBitmap;
				if (old_image != null)
				{
					old_image.Dispose();
				}
				oPen.Dispose();
				oGraphics.Dispose();
				GC.Collect();
			}
			catch { }
		}		
		/// <summary>
		/// Places seven Y labels beside the grid lines, 9 pixels up to centre each 12-pixel label.
		/// They read 0 to 60 in 10-degree steps, or their Fahrenheit equivalents (C*9/5+32). These
		/// labels are fixed and do not follow y_scale.
		/// </summary>
		void FormatY()
		{
			label_y0.Location = new Point(-4, h - 9);
			label_y1.Location = new Point(-4, h - h / 7 - 9);
			label_y2.Location = new Point(-4, h - 2 * h / 7 - 9);
			label_y3.Location = new Point(-4, h - 3 * h / 7 - 9);
			label_y4.Location = new Point(-4, h - 4 * h / 7 - 9);
			label_y5.Location = new Point(-4, h - 5 * h / 7 - 9);
			label_y6.Location = new Point(-4, h - 6 * h / 7 - 9);
			if (MainForm.str_C_or_F == "C")
			{
				label_y0.Text = "0";
				label_y1.Text = "10";
				label_y2.Text = "20";
				label_y3.Text = "30";
				label_y4.Text = "40";
				label_y5.Text = "50";
				label_y6.Text = "60";
				label_y_degree.Text = "°C";
			}
			else
			{
				label_y0.Text = "32";
				label_y1.Text = "50";
				label_y2.Text = "68";
				label_y3.Text = "86";
				label_y4.Text = "104";
				label_y5.Text = "122";
				label_y6.Text = "140";
				label_y_degree.Text = "°F";
			}
		}
		/// <summary>
		/// Places six X labels under the vertical grid lines and resets their colour to black. With
		/// graph_xoffset set they show elapsed time for the scale, and any x_scale other than the
		/// four listed gets the 24-hour labels. Otherwise each label shows the clock time of
		/// start_time plus its sixth of the window, minus x_offset.
		/// </summary>
		void FormatX()
		{
			label_x0.Location = new Point(10, h + 2);					
			label_x1.Location = new Point(9 + w/6, h + 2);
			label_x2.Location = new Point(9 + 2*w/6, h + 2);
			label_x3.Location = new Point(9 + 3*w/6, h + 2);
			label_x4.Location = new Point(9 + 4*w/6, h + 2);
			label_x5.Location = new Point(9 + 5*w/6, h + 2);	
			label_x0.ForeColor = Color.Black;
			label_x1.ForeColor = Color.Black;
			label_x2.ForeColor = Color.Black;
			label_x3.ForeColor = Color.Black;
			label_x4.ForeColor = Color.Black;
			label_x5.ForeColor = Color.Black;
			if(MainForm.graph_xoffset)
			{
				if(x_scale == 3600)
				{
					label_x0.Text = "0";
					label_x1.Text = "10mn";
					label_x2.Text = "20mn";
					label_x3.Text = "30mn";
					label_x4.Text = "40mn";
					label_x5.Text = "50mn";
					label_x_time.Text = "1h";
				}
				else if(x_scale == 7200)
				{
					label_x0.Text = "0";
					label_x1.Text = "20mn";
					label_x2.Text = "40mn";
					label_x3.Text = "1h";
					label_x4.Text = "1h20";
					label_x5.Text = "1h40";
					label_x_time.Text = "2h";
				}
				else if(x_scale == 14400)
				{
					label_x0.Text = "0";
					label_x1.Text = "40mn";
					label_x2.Text = "1h20";
					label_x3.Text = "2h";
					label_x4.Text = "2h40";
					label_x5.Text = "3h20";
					label_x_time.Text = "4h";
				}
				else if(x_scale == 28800)
				{
					label_x0.Text = "0";
					label_x1.Text = "1h20";
					label_x2.Text = "2h40";
					label_x3.Text = "4h";
					label_x4.Text = "5h20";
					label_x5.Text = "6h40";
					label_x_time.Text = "8h";
				}
				else
				{
					label_x0.Text = "0";
					label_x1.Text = "4h";
					label_x2.Text = "8h";
					label_x3.Text = "12h";
					label_x4.Text = "16h";
					label_x5.Text = "20h";
					label_x_time.Text = "24h";
				}
			}
			else
			{
				int temp_t = -x_offset;
				DateTime dt_t = MainForm.start_time.AddSeconds(temp_t);
				label_x0.Text = dt_t.ToLongTimeString();
				temp_t = x_scale / 6 - x_offset;
				dt_t = MainForm.start_time.AddSeconds(temp_t);
				label_x1.Text = dt_t.ToLongTimeString();
				temp_t = x_scale * 2 / 6 - x_offset;
				dt_t = MainForm.start_time.AddSeconds(temp_t);
				label_x2.Text = dt_t.ToLongTimeString();
				temp_t = x_scale * 3 / 6 - x_offset;
				dt_t = MainForm.start_time.AddSeconds(temp_t);
				label_x3.Text = dt_t.ToLongTimeString();
				temp_t = x_scale * 4 / 6 - x_offset;
				dt_t = MainForm.start_time.AddSeconds(temp_t);
				label_x4.Text = dt_t.ToLongTimeString();
				temp_t = x_scale * 5 / 6 - x_offset;
				dt_t = MainForm.start_time.AddSeconds(temp_t);
				label_x5.Text = dt_t.ToLongTimeString();
				label_x_time.Text = "";
			}
		}
		/// <summary>
		/// Only records the position; drawing waits for the next tick. With mouse lines disabled
		/// the cursor is cleared, so no readout is shown.
		/// </summary>
		void PictureBox1MouseMove(object sender, MouseEventArgs e)
		{
			if(MainForm.graph_lines_Mouse == false)
			{
				x_mouse = 0;
				y_mouse = 0;
				return;
			}
			this.x_mouse = e.X;
			this.y_mouse = e.Y;
		}
		/// <summary>
		/// Clearing x_mouse hands the readout back to the last-sample display on the next tick.
		/// </summary>
		void PictureBox1MouseLeave(object sender, EventArgs e)
		{
			this.x_mouse = 0;
			this.y_mouse = 0;
		}
		/// <summary>
		/// Maps list positions to window spans in seconds: 1, 2, 4 and 8 hours, with any other
		/// index giving 86400, one day.
		/// </summary>
		void ComboBox_xscaleSelectedIndexChanged(object sender, EventArgs e)
		{
			if(comboBox_xscale.SelectedIndex == 0)
			{
				x_scale = 3600;
			}
			else if(comboBox_xscale.SelectedIndex == 1)
			{
				x_scale = 7200;
			}
			else if(comboBox_xscale.SelectedIndex == 2)
			{
				x_scale = 14400;
			}
			else if(comboBox_xscale.SelectedIndex == 3)
			{
				x_scale = 28800;
			}
			else
			{
				x_scale = 86400;
			}
		}
		/// <summary>
		/// Disposes the designer components, which include timer1 and toolTip1, so the ticks stop
		/// with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer-created controls, built in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox comboBox_xscale;
		private System.Windows.Forms.Label label_last_time;
		private System.Windows.Forms.Label label_last_temp;
		private System.Windows.Forms.Label label_y5;
		private System.Windows.Forms.Label label_y6;
		private System.Windows.Forms.Label label_x_time;
		private System.Windows.Forms.Label label_y_degree;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label_x5;
		private System.Windows.Forms.Label label_x4;
		private System.Windows.Forms.Label label_x3;
		private System.Windows.Forms.Label label_x2;
		private System.Windows.Forms.Label label_x1;
		private System.Windows.Forms.Label label_x0;
		private System.Windows.Forms.Label label_y4;
		private System.Windows.Forms.Label label_y3;
		private System.Windows.Forms.Label label_y2;
		private System.Windows.Forms.Label label_y1;
		private System.Windows.Forms.Label label_y0;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.PictureBox pictureBox1;
		
		/// <summary>
		/// Builds the controls with the designer's fixed layout. timer1 is enabled here at 250 ms,
		/// so ticking needs no further call. The label positions set here are replaced by FormatX
		/// and FormatY on the first successful tick.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Graph));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.label_y0 = new System.Windows.Forms.Label();
			this.label_y2 = new System.Windows.Forms.Label();
			this.label_y3 = new System.Windows.Forms.Label();
			this.label_y4 = new System.Windows.Forms.Label();
			this.label_y5 = new System.Windows.Forms.Label();
			this.label_y_degree = new System.Windows.Forms.Label();
			this.label_x0 = new System.Windows.Forms.Label();
			this.label_x1 = new System.Windows.Forms.Label();
			this.label_x2 = new System.Windows.Forms.Label();
			this.label_x3 = new System.Windows.Forms.Label();
			this.label_x4 = new System.Windows.Forms.Label();
			this.label_x5 = new System.Windows.Forms.Label();
			this.label_x_time = new System.Windows.Forms.Label();
			this.label_last_temp = new System.Windows.Forms.Label();
			this.label_last_time = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.label_y6 = new System.Windows.Forms.Label();
			this.label_y1 = new System.Windows.Forms.Label();
			this.comboBox_xscale = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Location = new System.Drawing.Point(37, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(600, 350);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseLeave += new System.EventHandler(this.PictureBox1MouseLeave);
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox1MouseMove);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 250;
			this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
			// 
			// label_y0
			// 
			this.label_y0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label_y0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_y0.Location = new System.Drawing.Point(-4, 341);
			this.label_y0.Name = "label_y0";
			this.label_y0.Size = new System.Drawing.Size(40, 12);
			this.label_y0.TabIndex = 1;
			this.label_y0.Text = "0";
			this.label_y0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_y2
			// 
			this.label_y2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.label_y2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_y2.Location = new System.Drawing.Point(-4, 241);
			this.label_y2.Name = "label_y2";
			this.label_y2.Size = new System.Drawing.Size(40, 12);
			this.label_y2.TabIndex = 2;
			this.label_y2.Text = "20";
			this.label_y2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_y3
			// 
			this.label_y3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.label_y3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_y3.Location = new System.Drawing.Point(-4, 191);
			this.label_y3.Name = "label_y3";
			this.label_y3.Size = new System.Drawing.Size(40, 12);
			this.label_y3.TabIndex = 3;
			this.label_y3.Text = "30";
			this.label_y3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_y4
			// 
			this.label_y4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.label_y4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_y4.Location = new System.Drawing.Point(-4, 141);
			this.label_y4.Name = "label_y4";
			this.label_y4.Size = new System.Drawing.Size(40, 12);
			this.label_y4.TabIndex = 4;
			this.label_y4.Text = "40";
			this.label_y4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_y5
			// 
			this.label_y5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.label_y5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_y5.Location = new System.Drawing.Point(-4, 91);
			this.label_y5.Name = "label_y5";
			this.label_y5.Size = new System.Drawing.Size(40, 12);
			this.label_y5.TabIndex = 5;
			this.label_y5.Text = "50";
			this.label_y5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_y_degree
			// 
			this.label_y_degree.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_y_degree.Location = new System.Drawing.Point(8, 0);
			this.label_y_degree.Name = "label_y_degree";
			this.label_y_degree.Size = new System.Drawing.Size(27, 12);
			this.label_y_degree.TabIndex = 6;
			this.label_y_degree.Text = "°C";
			this.label_y_degree.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_x0
			// 
			this.label_x0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label_x0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_x0.Location = new System.Drawing.Point(10, 352);
			this.label_x0.Name = "label_x0";
			this.label_x0.Size = new System.Drawing.Size(60, 12);
			this.label_x0.TabIndex = 7;
			this.label_x0.Text = "0";
			this.label_x0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label_x1
			// 
			this.label_x1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.label_x1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_x1.Location = new System.Drawing.Point(109, 352);
			this.label_x1.Name = "label_x1";
			this.label_x1.Size = new System.Drawing.Size(60, 12);
			this.label_x1.TabIndex = 8;
			this.label_x1.Text = "10mn";
			this.label_x1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label_x2
			// 
			this.label_x2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.label_x2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_x2.Location = new System.Drawing.Point(209, 352);
			this.label_x2.Name = "label_x2";
			this.label_x2.Size = new System.Drawing.Size(60, 12);
			this.label_x2.TabIndex = 9;
			this.label_x2.Text = "20mn";
			this.label_x2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label_x3
			// 
			this.label_x3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.label_x3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_x3.Location = new System.Drawing.Point(309, 352);
			this.label_x3.Name = "label_x3";
			this.label_x3.Size = new System.Drawing.Size(60, 12);
			this.label_x3.TabIndex = 10;
			this.label_x3.Text = "30mn";
			this.label_x3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label_x4
			// 
			this.label_x4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.label_x4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_x4.Location = new System.Drawing.Point(409, 353);
			this.label_x4.Name = "label_x4";
			this.label_x4.Size = new System.Drawing.Size(60, 12);
			this.label_x4.TabIndex = 11;
			this.label_x4.Text = "40mn";
			this.label_x4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label_x5
			// 
			this.label_x5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.label_x5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_x5.Location = new System.Drawing.Point(509, 352);
			this.label_x5.Name = "label_x5";
			this.label_x5.Size = new System.Drawing.Size(60, 12);
			this.label_x5.TabIndex = 12;
			this.label_x5.Text = "50mn";
			this.label_x5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label_x_time
			// 
			this.label_x_time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label_x_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_x_time.Location = new System.Drawing.Point(610, 352);
			this.label_x_time.Name = "label_x_time";
			this.label_x_time.Size = new System.Drawing.Size(27, 12);
			this.label_x_time.TabIndex = 17;
			this.label_x_time.Text = "1h";
			this.label_x_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_last_temp
			// 
			this.label_last_temp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label_last_temp.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_last_temp.ForeColor = System.Drawing.Color.Blue;
			this.label_last_temp.Location = new System.Drawing.Point(0, 374);
			this.label_last_temp.Name = "label_last_temp";
			this.label_last_temp.Size = new System.Drawing.Size(125, 12);
			this.label_last_temp.TabIndex = 18;
			this.label_last_temp.Text = "Last Temperature: 0°C";
			this.label_last_temp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_last_time
			// 
			this.label_last_time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label_last_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_last_time.ForeColor = System.Drawing.Color.DarkRed;
			this.label_last_time.Location = new System.Drawing.Point(485, 374);
			this.label_last_time.Name = "label_last_time";
			this.label_last_time.Size = new System.Drawing.Size(150, 12);
			this.label_last_time.TabIndex = 19;
			this.label_last_time.Text = "Last Time: 0";
			this.label_last_time.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label_y6
			// 
			this.label_y6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.label_y6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_y6.Location = new System.Drawing.Point(-4, 41);
			this.label_y6.Name = "label_y6";
			this.label_y6.Size = new System.Drawing.Size(40, 12);
			this.label_y6.TabIndex = 29;
			this.label_y6.Text = "60";
			this.label_y6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_y1
			// 
			this.label_y1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.label_y1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_y1.Location = new System.Drawing.Point(-4, 291);
			this.label_y1.Name = "label_y1";
			this.label_y1.Size = new System.Drawing.Size(40, 12);
			this.label_y1.TabIndex = 30;
			this.label_y1.Text = "10";
			this.label_y1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_xscale
			// 
			this.comboBox_xscale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.comboBox_xscale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_xscale.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox_xscale.FormattingEnabled = true;
			this.comboBox_xscale.Items.AddRange(new object[] {
			"1 Hour",
			"2 Hours",
			"4 Hours",
			"8 Hours",
			"1 Day"});
			this.comboBox_xscale.Location = new System.Drawing.Point(308, 367);
			this.comboBox_xscale.Name = "comboBox_xscale";
			this.comboBox_xscale.Size = new System.Drawing.Size(60, 20);
			this.comboBox_xscale.TabIndex = 31;
			this.comboBox_xscale.SelectedIndexChanged += new System.EventHandler(this.ComboBox_xscaleSelectedIndexChanged);
			// 
			// Graph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(636, 389);
			this.Controls.Add(this.comboBox_xscale);
			this.Controls.Add(this.label_y1);
			this.Controls.Add(this.label_y6);
			this.Controls.Add(this.label_last_time);
			this.Controls.Add(this.label_last_temp);
			this.Controls.Add(this.label_x_time);
			this.Controls.Add(this.label_x5);
			this.Controls.Add(this.label_x4);
			this.Controls.Add(this.label_x3);
			this.Controls.Add(this.label_x2);
			this.Controls.Add(this.label_x1);
			this.Controls.Add(this.label_x0);
			this.Controls.Add(this.label_y_degree);
			this.Controls.Add(this.label_y5);
			this.Controls.Add(this.label_y4);
			this.Controls.Add(this.label_y3);
			this.Controls.Add(this.label_y2);
			this.Controls.Add(this.label_y0);
			this.Controls.Add(this.pictureBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Graph";
			this.Text = "Graph";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
