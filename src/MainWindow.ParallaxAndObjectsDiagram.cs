/*
 * Keeps the scenario's parallax, interaxial and general distance fields in step with the form's
 * numeric boxes, unit combo boxes, check boxes and track bars, and paints the objects diagram from
 * those fields. Input handlers write a scenario field and then rerun parallaxParametersResults or
 * ShowOrHideParallaxWarning. Track bars hold distances divided by trackBarProportion, which is
 * recomputed whenever the maximum distance changes, so every track bar value is re-derived after
 * that. CheckZeroParallax, CheckFurthestObj and CheckNearesObj turn the raw inputs and the
 * selected mode into the "effective" distances that the paint handler scales to pixels before
 * DrawCameras draws the camera pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Tao.OpenGl;
using Tao.Platform.Windows;

namespace StereoBrain
{
	public partial class MainWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Mirrors the chosen distance onto its track bar, and stores it in the scenario only in
		/// the parallax tab's zero-to-infinity mode.
		/// </summary>
		private void numChosenDistance_ValueChanged(object sender, System.EventArgs e)
		{
			// The decimal quotient is truncated by the int cast, e.g. 12.37 m with a proportion of
			// 0.1 gives 123.
			trackBarChosenDistance.Value = (int) ( numChosenDistance.Value / trackBarProportion);
			
			// In other modes the chosen distance is not stored and no results are recomputed.
			if (tabControlCalculate.SelectedTab == tabParallax && checkBoxZeroToInf.Checked)
			{
				scenario.parallax.distToChosenObject = (double)numChosenDistance.Value;
				parallaxParametersResults(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Converts the entry to millimetres using the selected unit and builds the display string
		/// in that unit, e.g. 2.5 inches is stored as 63.5 mm and shown as 2.50". An unknown unit
		/// leaves both fields as they were but still recomputes.
		/// </summary>
		private void numDesiredInteraxial_ValueChanged(object sender, System.EventArgs e)
		{
			switch (comboBoxUnits_desIA.SelectedItem.ToString())
			{
				case "mm":
					scenario.parallax.desiredInteraxialDist = (double) numDesiredInteraxial.Value;
					scenario.parallax.formattedDesiredIA = numDesiredInteraxial.Value.ToString(Calculations.FORMAT_NODECIMAL) + "mm";
					break;
				case "m":
					scenario.parallax.desiredInteraxialDist = (double) numDesiredInteraxial.Value*1000;
					scenario.parallax.formattedDesiredIA = numDesiredInteraxial.Value.ToString(Calculations.FORMAT_TWODECIMALS) + "m";
					break;
				case "inches":
					scenario.parallax.desiredInteraxialDist = (double) numDesiredInteraxial.Value*25.4;
					scenario.parallax.formattedDesiredIA = numDesiredInteraxial.Value.ToString(Calculations.FORMAT_TWODECIMALS) + "\"";
					break;
			}
			
			parallaxParametersResults(this, e);
		}
		
		/// <summary>
		/// Shared by both unit combo boxes and told apart by sender. Changing the desired unit
		/// keeps the stored millimetre value and only re-expresses it in the box; changing the
		/// calculated unit reformats the read-only result.
		/// </summary>
		private void comboBoxUnits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (sender == comboBoxUnits_desIA)
			{
				scenario.parallax.iaUnits = comboBoxUnits_desIA.SelectedItem.ToString();
				// DecimalPlaces is set to two first and then lowered to zero for millimetres only,
				// so metres and inches keep two decimals.
				numDesiredInteraxial.DecimalPlaces = 2;
				switch (comboBoxUnits_desIA.SelectedItem.ToString())
				{
					case "mm":
						numDesiredInteraxial.DecimalPlaces = 0;
						// Setting Value raises ValueChanged when the value differs, and that
						// handler converts it back to millimetres with the new unit. For example,
						// 65 mm switched to metres shows 0.065 and stores 65 again.
						numDesiredInteraxial.Value = Math.Min((decimal) scenario.parallax.desiredInteraxialDist, numDesiredInteraxial.Maximum);
						// When the stored distance is over the box's Maximum, the box is clamped.
						// The handler is then called directly so the stored millimetres drop to
						// the clamped value even if Value was already at Maximum and raised no
						// event.
						if ((decimal) scenario.parallax.desiredInteraxialDist > numDesiredInteraxial.Maximum) numDesiredInteraxial_ValueChanged(this, EventArgs.Empty);
						break;
					case "m":
						numDesiredInteraxial.Value = Math.Min((decimal) scenario.parallax.desiredInteraxialDist/1000, numDesiredInteraxial.Maximum);
						if ((decimal) scenario.parallax.desiredInteraxialDist/1000 > numDesiredInteraxial.Maximum) numDesiredInteraxial_ValueChanged(this, EventArgs.Empty);
						break;
					case "inches":
						// Inches use the decimal literal 25.4m so the division stays in decimal,
						// matching the box's type.
						numDesiredInteraxial.Value = Math.Min((decimal) scenario.parallax.desiredInteraxialDist/25.4m, numDesiredInteraxial.Maximum);
						if ((decimal) scenario.parallax.desiredInteraxialDist/25.4m > numDesiredInteraxial.Maximum) numDesiredInteraxial_ValueChanged(this, EventArgs.Empty);
						break;
				}
			}
			else if (sender == comboBoxUnits_calcIA)
			{
				// A negative calculated distance is not converted and is shown as a dash instead.
				if (scenario.interaxial.calcInteraxialDistance >= 0)
				{
					switch (comboBoxUnits_calcIA.SelectedItem.ToString())
					{
						case "mm":
							// Writing Text raises TextChanged, which re-enters this branch. The
							// second pass writes the same text, so it raises no further event.
							textBoxCalcInteraxial.Text = scenario.interaxial.calcInteraxialDistance.ToString(Calculations.FORMAT_NODECIMAL);
							scenario.interaxial.formattedCalculatedIA = textBoxCalcInteraxial.Text + "mm";
							break;
						case "m":
							textBoxCalcInteraxial.Text = (scenario.interaxial.calcInteraxialDistance/1000).ToString(Calculations.FORMAT_TWODECIMALS);
							scenario.interaxial.formattedCalculatedIA = textBoxCalcInteraxial.Text + "m";
							break;
						case "inches":
							textBoxCalcInteraxial.Text = (scenario.interaxial.calcInteraxialDistance/25.4).ToString(Calculations.FORMAT_TWODECIMALS);
							scenario.interaxial.formattedCalculatedIA = textBoxCalcInteraxial.Text + "\"";
							break;
					}
					// The 2D diagram is redrawn so it picks up the new formatted label.
					pictureBox2DDiagram.Refresh();
				} 
				else 
				{
					textBoxCalcInteraxial.Text = " - ";
				}
			}
		}
		
		/// <summary>
		/// Any text written into this box is replaced by calcInteraxialDistance, formatted in the
		/// currently selected unit.
		/// </summary>
		private void textBoxCalcInteraxial_TextChanged(object sender, System.EventArgs e)
		{
			comboBoxUnits_SelectedIndexChanged(comboBoxUnits_calcIA, EventArgs.Empty);
		}
		
		/// <summary>
		/// Both warning check boxes share this handler, so both flags and both limit boxes are
		/// updated on every change.
		/// </summary>
		private void checkBoxWarnMaxParallax_CheckedChanged(object sender, System.EventArgs e)
		{
			scenario.parallax.setMaxPosParallax = checkBoxWarnMaxPosParallax.Checked;
			scenario.parallax.setMaxNegParallax = checkBoxWarnMaxNegParallax.Checked;
			numMaxPosParallax_Warning.Enabled = checkBoxWarnMaxPosParallax.Checked;
			numMaxNegParallax_Warning.Enabled = checkBoxWarnMaxNegParallax.Checked;
			ShowOrHideParallaxWarning();
		}
		
		private void numMaxPosParallax_Warning_ValueChanged(object sender, System.EventArgs e)
		{
			scenario.parallax.maxPosParallaxAllowed = (double) numMaxPosParallax_Warning.Value;
			ShowOrHideParallaxWarning();
		}
		
		private void numMaxNegParallax_Warning_ValueChanged(object sender, System.EventArgs e)
		{
			scenario.parallax.maxNegParallaxAllowed = (double) numMaxNegParallax_Warning.Value;
			ShowOrHideParallaxWarning();
		}
		
		/// <summary>
		/// All indicators are hidden first and then shown per side. Because labelMaxExceeded is
		/// shared, it is hidden only once at the start, so a later side cannot hide what an earlier
		/// side showed. A calculated value of -1 is skipped, and both sides test with greater-than.
		/// </summary>
		private void ShowOrHideParallaxWarning()
		{
			labelMaxExceeded.Visible = false;
            pictureBoxWarning_PPos.Visible = false;
			if (checkBoxWarnMaxPosParallax.Checked && scenario.parallax.calcPosParallax != -1)
			{
				if (scenario.parallax.calcPosParallax > scenario.parallax.maxPosParallaxAllowed)
				{
                    pictureBoxWarning_PPos.Visible = true;
					labelMaxExceeded.Visible = true;
				}
			}
			pictureBoxWarning_PNeg.Visible = false;
			if (checkBoxWarnMaxNegParallax.Checked && scenario.parallax.calcNegParallax != -1)
			{
				if (scenario.parallax.calcNegParallax > scenario.parallax.maxNegParallaxAllowed)
				{
                    pictureBoxWarning_PNeg.Visible = true;
					labelMaxExceeded.Visible = true;
				}
			}
		}
		
		/// <summary>
		/// Places the help dialog at the clicked link's position plus its container's position,
		/// loads the text for that link, and shows it modally. The four help handlers differ only
		/// in which container's offset they add.
		/// </summary>
		private void helpClickedCamera(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			help.Location = new Point(((System.Windows.Forms.LinkLabel)sender).Location.X+groupCamera.Location.X, ((System.Windows.Forms.LinkLabel)sender).Location.Y+groupCamera.Location.Y);
			help.ChangeText((System.Windows.Forms.LinkLabel)sender);
			help.ShowDialog();
		}
		
		private void helpClickedScreening(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			help.Location = new Point(((System.Windows.Forms.LinkLabel)sender).Location.X+groupBoxScreening.Location.X, ((System.Windows.Forms.LinkLabel)sender).Location.Y+groupBoxScreening.Location.Y);
			help.ChangeText((System.Windows.Forms.LinkLabel)sender);
			help.ShowDialog();
		}
		
		private void helpClickedIA(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			help.Location = new Point(((System.Windows.Forms.LinkLabel)sender).Location.X+tabControlCalculate.Location.X, ((System.Windows.Forms.LinkLabel)sender).Location.Y+tabControlCalculate.Location.Y);
			help.ChangeText((System.Windows.Forms.LinkLabel)sender);
			help.ShowDialog();
		}
		
		private void helpClickedFocalLength(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			help.Location = new Point(((System.Windows.Forms.LinkLabel)sender).Location.X+groupBoxFOV.Location.X, ((System.Windows.Forms.LinkLabel)sender).Location.Y+groupBoxFOV.Location.Y);
			help.ChangeText((System.Windows.Forms.LinkLabel)sender);
			help.ShowDialog();
		}
		
		/// <summary>
		/// Derives trackBarProportion as a power of ten so every track bar spans roughly 100 to 999
		/// steps. For example, 50 m gives dec 5, the loop yields 10, and dividing by 100 gives 0.1
		/// and a Maximum of 500. 1000 m gives 1000, then 10, and a Maximum of 100. 5 m never enters
		/// the loop, so 1 becomes 0.01 and a Maximum of 500.
		/// </summary>
		private void numMaxDistance_IA_ValueChanged(object sender, System.EventArgs e)
		{
			scenario.general.maxDistance = (double) numMaxDistance_IA.Value;
			// dec is the maximum distance divided by ten and truncated; each loop pass multiplies
			// the proportion by ten and drops one digit from dec.
			int dec = (int)  (numMaxDistance_IA.Value/10);
			trackBarProportion = 1;
			while (dec > 0)
			{
				trackBarProportion *= 10;
				dec /= 10;
			}
			// Dividing by 100 only compiles without loss because the proportion is divided into
			// decimal values, so it keeps the fractional result such as 0.01.
			trackBarProportion /= 100;
			
			// Track bar Maximums are set before any track bar Value, so the values computed with
			// the new proportion fit their new ranges.
			trackBarZeroParallax_IA.Maximum = (int) (numMaxDistance_IA.Value/trackBarProportion);
			trackBarFurthestObj_IA.Maximum = (int) (numMaxDistance_IA.Value/trackBarProportion);
			trackBarNearestObj_IA.Maximum = (int) (numMaxDistance_IA.Value/trackBarProportion);
			trackBarChosenDistance.Maximum = (int) (numMaxDistance_IA.Value/trackBarProportion);
			
			// The chosen distance is clamped before its box's Maximum is lowered, so the box never
			// holds a value above its range. The clamp raises numChosenDistance_ValueChanged,
			// which already uses the new proportion.
			if (numChosenDistance.Value > numMaxDistance_IA.Value) 
			{
				numChosenDistance.Value = numMaxDistance_IA.Value;
			}
			// Re-derived unconditionally because the proportion may have changed even when the
			// distance did not.
			trackBarChosenDistance.Value = (int) (numChosenDistance.Value/trackBarProportion);
			numChosenDistance.Maximum = numMaxDistance_IA.Value;
			
			trackBarZeroParallax_P.Maximum = (int) (numMaxDistance_IA.Value/trackBarProportion);
			trackBarFurthestObj_P.Maximum = (int) (numMaxDistance_IA.Value/trackBarProportion);
			trackBarNearestObj_P.Maximum = (int) (numMaxDistance_IA.Value/trackBarProportion);
			
			// After clamping, CheckZeroParallax recomputes the effective zero-parallax distance,
			// because the paint handler reads it.
			if (numZeroParallax_IA.Value > numMaxDistance_IA.Value)
			{
				numZeroParallax_IA.Value = numMaxDistance_IA.Value;
				CheckZeroParallax();
			}
			numZeroParallax_IA.Maximum = numMaxDistance_IA.Value;
			numZeroParallax_P.Maximum = numMaxDistance_IA.Value;
			
			// Clamping the furthest object likewise refreshes its effective distance through
			// CheckFurthestObj.
			if (numFurthestObj_IA.Value > numMaxDistance_IA.Value)
			{
				numFurthestObj_IA.Value = numMaxDistance_IA.Value;
				CheckFurthestObj();
			}
			numFurthestObj_IA.Maximum = numMaxDistance_IA.Value;
			numFurthestObj_P.Maximum = numMaxDistance_IA.Value;
			
			// The stored numbers are unchanged here, but the scale may not be, e.g. 20 m gives 200
			// steps at a proportion of 0.1 but 2000 at 0.01.
			trackBarZeroParallax_IA.Value = (int) (numZeroParallax_IA.Value/trackBarProportion);
			trackBarFurthestObj_IA.Value = (int) (numFurthestObj_IA.Value/trackBarProportion);
			// The nearest object needs no clamp here: its box's Maximum is the zero parallax,
			// clamped above, and lowering that Maximum lowers the nearest value with it.
			trackBarNearestObj_IA.Value = (int) (numNearestObj_IA.Value/trackBarProportion);
			
			// The parallax tab's track bars are driven from the interaxial tab's boxes, so both
			// tabs show the same positions.
			trackBarZeroParallax_P.Value = (int) (numZeroParallax_IA.Value/trackBarProportion);
			trackBarFurthestObj_P.Value = (int) (numFurthestObj_IA.Value/trackBarProportion);
			trackBarNearestObj_P.Value = (int) (numNearestObj_IA.Value/trackBarProportion);
			
			// Mirrors into the parallax tab's box. Its handler writes the same value back, and an
			// unchanged Value raises no ValueChanged, so the pair does not loop.
			numMaxDistance_P.Value = numMaxDistance_IA.Value;
		}
		
		private void numMaxDistance_P_ValueChanged(object sender, System.EventArgs e)
		{
			// Both tabs' maximum-distance boxes stay equal; all dependent updates run in the
			// interaxial tab's handler.
			numMaxDistance_IA.Value = numMaxDistance_P.Value;
		}
		
		private void tabControlCalculate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// we should reset here, as something might've changed while the user
			// was busy in the other tab.
			parallaxParametersResults(this, EventArgs.Empty);
		}
		
		/// <summary>
		/// Chooses the effective zero-parallax distance by mode: infinity in the parallax tab's
		/// zero-to-infinity mode, the interaxial tab's box on that tab, and otherwise the parallax
		/// tab's box.
		/// </summary>
		private void CheckZeroParallax()
		{
			if (tabControlCalculate.SelectedTab == tabParallax && checkBoxZeroToInf.Checked)
			{
				scenario.general.distZeroParallaxPointEffective = Calculations.INF;
			} 
			else if (tabControlCalculate.SelectedTab == tabInteraxial)
			{
				scenario.general.distZeroParallaxPointEffective = (double) numZeroParallax_IA.Value;
			}
			else 
			{
				scenario.general.distZeroParallaxPointEffective = (double) numZeroParallax_P.Value;
			}
		}
		
		/// <summary>
		/// Unlike the other two checks, this one does not look at the selected tab; the infinity
		/// check box alone decides.
		/// </summary>
		private void CheckFurthestObj()
		{
			if (checkBoxInf_IA.Checked)
			{
				scenario.general.distToFurthestObjectEffective = Calculations.INF;
			} 
			else 
			{
				scenario.general.distToFurthestObjectEffective = scenario.general.distToFurthestObject;
			}
		}
		
		/// <summary>
		/// In zero-to-infinity mode the nearest object is the chosen object, so its distance
		/// replaces the nearest-object input.
		/// </summary>
		private void CheckNearesObj()
		{
			if (tabControlCalculate.SelectedTab == tabParallax && checkBoxZeroToInf.Checked)
			{
				scenario.general.distToNearestObjectEffective = scenario.parallax.distToChosenObject;
			} 
			else 
			{
				scenario.general.distToNearestObjectEffective = scenario.general.distToNearestObject;
			}
		}
		
		/// <summary>
		/// Draws distances as vertical arrows whose lengths are scaled to a reference distance,
		/// with 8-pixel dots for the objects. The camera baseline sits at the bottom, and y grows
		/// downward, so farther objects are drawn higher. The diagram is drawn only on the
		/// interaxial and parallax tabs.
		/// </summary>
		private void pictureBoxObjectsDiagram_Paint(object sender, PaintEventArgs e)
		{
			if (tabControlCalculate.SelectedTab == tabInteraxial || tabControlCalculate.SelectedTab == tabParallax)
			{
				int w = pictureBoxScreenDiagram.Size.Width / 2;
				// Shifts the dots and cameras left by a fifth of the screen diagram's width,
				// leaving the right side for the labelled arrows.
				int xLayoutMove = - pictureBoxScreenDiagram.Size.Width / 5;
				int camerasInteraxialInPx = 0;
				// In zero-to-infinity mode the scale is the maximum distance, and the top of the
				// picture stands for infinity.
				if (tabControlCalculate.SelectedTab == tabParallax && checkBoxZeroToInf.Checked)
				{
					int diagramHeight = pictureBoxScreenDiagram.Size.Height - 10;
					double distanceInMeters = (double) numMaxDistance_IA.Value;
					double knownIAInMM = scenario.parallax.desiredInteraxialDist;
					int refMeters = 2;
					// Converts the interaxial distance from millimetres to metres and then to
					// pixels on the current scale. A negative result is treated as zero.
					camerasInteraxialInPx = Calculations.toDistanceInPixels (knownIAInMM / 1000, diagramHeight, distanceInMeters);
					if (camerasInteraxialInPx < 0) 
					{
						camerasInteraxialInPx = 0;
					} 
					// If the cameras are wider than the usable width, the scale is rebuilt as 2,
					// 4, … times the interaxial distance, using the box width as the pixel span.
					// refMeters doubles after each pass, so there are at most six passes and the
					// last one uses 64 times; the loop stops early once the cameras fit.
					while (camerasInteraxialInPx > pictureBoxScreenDiagram.Size.Width - (xMargin * 2) + (2 * xLayoutMove) && refMeters < 100)
					{
						diagramHeight = pictureBoxScreenDiagram.Size.Width;
						distanceInMeters = (knownIAInMM/1000.0) * refMeters;
						camerasInteraxialInPx = Calculations.toDistanceInPixels (knownIAInMM/1000, diagramHeight, distanceInMeters);
						refMeters *= 2;
					}
					// screenDepth is the full scale distance in pixels and fixes the baseline at
					// yMargin plus screenDepth.
					int screenDepth = Calculations.toDistanceInPixels(distanceInMeters, diagramHeight, distanceInMeters);
					
					// Labels are drawn as vertical text in fixed columns that step left from the
					// right margin in multiples of 15 pixels.
					e.Graphics.DrawString("Zero Parallax at: ", new Font("Arial",8),
					                      new SolidBrush(Color.Indigo), (2*w) - xMargin - 30, 0,
					                      new StringFormat(StringFormatFlags.DirectionVertical));					
					e.Graphics.DrawString("∞", new Font("Arial", 14), 
					                      new SolidBrush(Color.Indigo), (2*w) - xMargin - 30 - 20, 0,
					                      new StringFormat(StringFormatFlags.DirectionVertical));
					
					e.Graphics.DrawLine(new Pen(Color.Indigo), 2*w - xMargin - 30, 0, 2*w - xMargin - 30, yMargin + screenDepth);
					Point [] arrowTip = new Point[3];
					// The arrow array is reused: each GetArrowTip call fills it just before it is
					// drawn.
					GetArrowTip(2*w - xMargin - 30, 0, myArrow.Up, ref arrowTip);
					e.Graphics.FillPolygon(new SolidBrush(Color.Indigo), arrowTip);
					GetArrowTip(2*w - xMargin - 30, yMargin + screenDepth, myArrow.Down, ref arrowTip);
					e.Graphics.FillPolygon(new SolidBrush(Color.Indigo), arrowTip);
					
					int screenNearestObj = Calculations.toDistanceInPixels( scenario.general.distToNearestObjectEffective, diagramHeight, distanceInMeters);
					// The dot's box is 8 pixels wide, offset by 4 so it is centred on the object's
					// height.
					Rectangle rect = new Rectangle(w - (4*2/2) + xLayoutMove ,yMargin + screenDepth - screenNearestObj - (4*2/2), 4*2, 4*2);
					e.Graphics.FillEllipse(new SolidBrush(Color.Blue), rect);
					e.Graphics.DrawEllipse(new Pen(Color.Black), rect);
					
					// The caption starts at the dot's height, but never more than 160 pixels below
					// the top margin.
					int minYTextLimit = Math.Min( 160, screenDepth - screenNearestObj);
					e.Graphics.DrawString("Chosen Object Parallax at:", new Font("Arial",8),
					                      new SolidBrush(Color.Blue), (2*w) - xMargin - (15*4), yMargin + minYTextLimit,
					                      new StringFormat(StringFormatFlags.DirectionVertical));
					e.Graphics.DrawString(scenario.general.distToNearestObjectEffective.ToString() + "m", new Font("Arial",8),
					                      new SolidBrush(Color.Blue), (2*w) - xMargin - (15*5), yMargin + screenDepth - screenNearestObj,
					                      new StringFormat(StringFormatFlags.DirectionVertical));
					e.Graphics.DrawLine(new Pen(Color.Blue), 2*w - xMargin - (15*4), yMargin + screenDepth - screenNearestObj, 2*w - xMargin - (15*4), yMargin + screenDepth);
					GetArrowTip(2*w - xMargin - (15*4), yMargin + screenDepth - screenNearestObj, myArrow.Up, ref arrowTip);
					e.Graphics.FillPolygon(new SolidBrush(Color.Blue), arrowTip);
					GetArrowTip(2*w - xMargin - (15*4), yMargin + screenDepth, myArrow.Down, ref arrowTip);
					e.Graphics.FillPolygon(new SolidBrush(Color.Blue), arrowTip);
					
					// The cameras are drawn at the baseline, using the same scale as the arrows.
					DrawCameras(e, screenDepth, camerasInteraxialInPx, knownIAInMM, xLayoutMove);
				}
				else 
				{
					int diagramHeight = pictureBoxScreenDiagram.Size.Height - 10;
					double distanceInMeters; 
					// A finite furthest object sets the scale. When it is infinite, the
					// zero-parallax distance sets it instead.
					if (!checkBoxInf_IA.Checked)
					{
						distanceInMeters = scenario.general.distToFurthestObjectEffective;
					}
					else 
					{
						distanceInMeters = scenario.general.distZeroParallaxPointEffective;
					}
					double knownIAInMM;
					// The interaxial tab uses the calculated interaxial distance; the parallax tab
					// uses the desired one.
					if (tabControlCalculate.SelectedTab == tabInteraxial)
					{
						knownIAInMM = scenario.interaxial.calcInteraxialDistance;
					}
					else 
					{
						knownIAInMM = scenario.parallax.desiredInteraxialDist;
					}
					int refMeters = 2;
					camerasInteraxialInPx = Calculations.toDistanceInPixels (knownIAInMM / 1000, diagramHeight, distanceInMeters);
					if (camerasInteraxialInPx < 0) 
					{
						camerasInteraxialInPx = 0;
					} 
					// The same rescaling as in the zero-to-infinity branch, with at most six
					// doublings.
					while (camerasInteraxialInPx > pictureBoxScreenDiagram.Size.Width - (xMargin * 2) + (2 * xLayoutMove) && refMeters < 100)
					{
						diagramHeight = pictureBoxScreenDiagram.Size.Width;
						distanceInMeters = (knownIAInMM/1000.0) * refMeters;
						camerasInteraxialInPx = Calculations.toDistanceInPixels (knownIAInMM/1000, diagramHeight, distanceInMeters);
						refMeters *= 2;
					}
					
					Point [] arrowTip = new Point[3];
					int screenFurthestObj;
					
					// A finite furthest object gets a dot at the top margin and a green arrow
					// spanning its scaled distance.
					if (!checkBoxInf_IA.Checked)
					{
						screenFurthestObj = Calculations.toDistanceInPixels( scenario.general.distToFurthestObjectEffective, diagramHeight, distanceInMeters);
						Rectangle rect = new Rectangle( w - (4*2/2) + xLayoutMove ,yMargin - (4*2/2), 4*2, 4*2);
						e.Graphics.FillEllipse(new SolidBrush(Color.DarkGreen), rect);
						e.Graphics.DrawEllipse(new Pen(Color.Black), rect);
						e.Graphics.DrawLine( new Pen( Color.DarkGreen), 2*w - xMargin , yMargin, 2*w - xMargin, yMargin + screenFurthestObj);
						e.Graphics.DrawString("Max Positive Parallax at:", new Font("Arial",8),
						                      new SolidBrush(Color.DarkGreen), (2*w) - xMargin , yMargin,
						                      new StringFormat(StringFormatFlags.DirectionVertical));	 
						e.Graphics.DrawString(scenario.general.distToFurthestObjectEffective.ToString() + "m", new Font("Arial",8),
						                      new SolidBrush(Color.DarkGreen), (2*w) - xMargin - 15, yMargin,
						                      new StringFormat(StringFormatFlags.DirectionVertical));
						GetArrowTip(2*w - xMargin , yMargin, myArrow.Up, ref arrowTip);
						e.Graphics.FillPolygon(new SolidBrush(Color.DarkGreen), arrowTip);
						GetArrowTip(2*w - xMargin, yMargin + screenFurthestObj, myArrow.Down, ref arrowTip);
						e.Graphics.FillPolygon(new SolidBrush(Color.DarkGreen), arrowTip);
					}
					else 
					{
						// When the furthest object is infinite, the green arrow runs from the
						// picture's top edge to the zero-parallax depth, and a negative pixel
						// result skips it.
						screenFurthestObj = Calculations.toDistanceInPixels(scenario.general.distZeroParallaxPointEffective, diagramHeight, distanceInMeters);
						if (screenFurthestObj >= 0)
						{
							e.Graphics.DrawLine( new Pen( Color.DarkGreen), 2*w - xMargin , 0, 2*w - xMargin, yMargin + screenFurthestObj);
							e.Graphics.DrawString("Max Positive Parallax at:", new Font("Arial",8),
							                      new SolidBrush(Color.DarkGreen), (2*w) - xMargin , 0,
							                      new StringFormat(StringFormatFlags.DirectionVertical));
							e.Graphics.DrawString("∞", new Font("Arial",14),
							                      new SolidBrush(Color.DarkGreen), (2*w) - xMargin - 20, 0,
							                      new StringFormat(StringFormatFlags.DirectionVertical));
							GetArrowTip(2*w - xMargin, 0, myArrow.Up, ref arrowTip);
							e.Graphics.FillPolygon(new SolidBrush(Color.DarkGreen), arrowTip);
							GetArrowTip(2*w - xMargin, yMargin + screenFurthestObj, myArrow.Down, ref arrowTip);
							e.Graphics.FillPolygon(new SolidBrush(Color.DarkGreen), arrowTip);
						}
					}
					
					// A negative zero-parallax pixel value skips this dot, the nearest-object
					// marks and the cameras.
					int screenZeroParallax = Calculations.toDistanceInPixels( scenario.general.distZeroParallaxPointEffective, diagramHeight, distanceInMeters);
					if (screenZeroParallax >= 0)
					{
						// Heights are measured up from the baseline at yMargin plus
						// screenFurthestObj.
						Rectangle rect = new Rectangle(w - (4*2/2) + xLayoutMove ,yMargin + screenFurthestObj - screenZeroParallax - (4*2/2), 4*2, 4*2);
						e.Graphics.FillEllipse(new SolidBrush(Color.Indigo), rect);
						e.Graphics.DrawEllipse(new Pen(Color.Black), rect);
						
						// As with the nearest object, the caption start is capped, here at 200
						// pixels below the margin.
						int minYTextLimit = Math.Min( 200, screenFurthestObj - screenZeroParallax);
						e.Graphics.DrawString("Zero Parallax at: ", new Font("Arial",8),
						                      new SolidBrush(Color.Indigo), (2*w) - xMargin - (15*2), yMargin + minYTextLimit,
						                      new StringFormat(StringFormatFlags.DirectionVertical));
						e.Graphics.DrawString(scenario.general.distZeroParallaxPointEffective.ToString() + "m", new Font("Arial",8),
						                      new SolidBrush(Color.Indigo), (2*w) - xMargin - (15*3), yMargin + screenFurthestObj - screenZeroParallax,
						                      new StringFormat(StringFormatFlags.DirectionVertical));
						e.Graphics.DrawLine(new Pen(Color.Indigo), 2*w - xMargin - (15*2), yMargin + screenFurthestObj - screenZeroParallax, 2*w - xMargin - (15*2), yMargin + screenFurthestObj);
						GetArrowTip(2*w - xMargin - (15*2), yMargin + screenFurthestObj - screenZeroParallax, myArrow.Up, ref arrowTip);
						e.Graphics.FillPolygon(new SolidBrush(Color.Indigo), arrowTip);
						GetArrowTip(2*w - xMargin - (15*2), yMargin + screenFurthestObj, myArrow.Down, ref arrowTip);
						e.Graphics.FillPolygon(new SolidBrush(Color.Indigo), arrowTip);
						
						int screenNearestObj = Calculations.toDistanceInPixels( scenario.general.distToNearestObjectEffective, diagramHeight, distanceInMeters);
						rect = new Rectangle(w - (4*2/2) + xLayoutMove ,yMargin + screenFurthestObj - screenNearestObj - (4*2/2), 4*2, 4*2);
						e.Graphics.FillEllipse(new SolidBrush(Color.Blue), rect);
						e.Graphics.DrawEllipse(new Pen(Color.Black), rect);
						
						minYTextLimit = Math.Min( 160, screenFurthestObj - screenNearestObj);
						e.Graphics.DrawString("Max Negative Parallax at:", new Font("Arial",8),
						                      new SolidBrush(Color.Blue), (2*w) - xMargin - (15*4), yMargin + minYTextLimit,
						                      new StringFormat(StringFormatFlags.DirectionVertical));
						e.Graphics.DrawString(scenario.general.distToNearestObjectEffective.ToString() + "m", new Font("Arial",8),
						                      new SolidBrush(Color.Blue), (2*w) - xMargin - (15*5), yMargin + screenFurthestObj - screenNearestObj,
						                      new StringFormat(StringFormatFlags.DirectionVertical));
						e.Graphics.DrawLine(new Pen(Color.Blue), 2*w - xMargin - (15*4), yMargin + screenFurthestObj - screenNearestObj, 2*w - xMargin - (15*4), yMargin + screenFurthestObj);
						GetArrowTip(2*w - xMargin - (15*4), yMargin + screenFurthestObj - screenNearestObj, myArrow.Up, ref arrowTip);
						e.Graphics.FillPolygon(new SolidBrush(Color.Blue), arrowTip);
						GetArrowTip(2*w - xMargin - (15*4), yMargin + screenFurthestObj, myArrow.Down, ref arrowTip);
						e.Graphics.FillPolygon(new SolidBrush(Color.Blue), arrowTip);
						
						// The baseline passed to the cameras is the furthest-object depth,
						// matching where the arrows end.
						DrawCameras(e, screenFurthestObj, camerasInteraxialInPx , knownIAInMM, xLayoutMove);
					}
				}
			}
			// Force another refresh...
			pictureBoxScreenDiagram.Refresh();
		}

		/// <summary>
		/// Refresh the picture box where out vga card draws.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxDiagram_Resize(object sender, EventArgs e)
		{
			// The sender is ignored, so any control wired to this handler repaints the 2D diagram.
			pictureBox2DDiagram.Refresh();
		}
	}
}
