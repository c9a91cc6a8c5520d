/*
 * Turns NiceButton into a button that steps through a list of labelled states. Labels sets the
 * states, Colors gives an optional fill colour per state, and SelectedIndex picks the current one.
 * The current label is shown as the button's Text, and its colour, if set, becomes ForeColor. Each
 * click moves to the next state, wrapping around, and a SelectedIndex change raises
 * PropertyChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace Nice.Windows.Controls
{
	public class NiceMultiStateButton : NiceButton, INotifyPropertyChanged
	{
		#region Member Components
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))  components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region NOTIFY IMPLEMENTATION
		private PropertyChangedEventHandler	propertyChangedHandler;
		public event PropertyChangedEventHandler PropertyChanged { add { propertyChangedHandler += value; } remove { propertyChangedHandler -= value; } }

		protected void NotifyPropertyChanged(String info)
		{
			if (propertyChangedHandler != null)
				propertyChangedHandler(this, new PropertyChangedEventArgs(info));
		}
		#endregion


		private String[]	labels;
		private Color[]		colors;
		private int			selectedIndex;

		public override string Text
		{
			// Text always comes from the current label, or is empty when there is none; assigning
			// Text has no effect.
			get { if (selectedIndex >= 0 && labels != null && labels.Length > selectedIndex) return Labels[SelectedIndex]; return ""; }
			set {}
		}

		public String[]	Labels
		{
			get { return labels; }
			set
			{
				labels	= value;
				// A new label list resizes Colors to match, keeping existing colours by position,
				// and then selects the first state.
				if (labels != null && labels.Length > 0)
				{
					Color[]	newColors = new Color[labels.Length];
					if (Colors != null)
						Array.Copy(Colors, newColors, Math.Min(Colors.Length, labels.Length));
					Colors	= newColors;
					SelectedIndex	= 0;
				}
				else 
				{
					// -1 fails the SelectedIndex range check, so the stored index keeps its old
					// value. Text still returns empty because labels is empty.
					SelectedIndex	= -1;
					Colors = new Color[0];
					
				}
				
			}	
		}
		public Color[] Colors
		{
			get { return colors; }
			set 
			{ 
				colors = value;
				
				int clen = 0;
				if (colors != null) clen = colors.Length;
				else	clen = 0;
				
				// A colour array shorter than the label list is padded with Color.Empty up to the
				// label count; a longer one is kept as it is.
				if (labels != null && labels.Length > clen)
				{
					Color[] newColors = new Color[labels.Length];
					if (colors != null) 
						Array.Copy(colors, newColors, Math.Min(colors.Length, labels.Length));
					colors = newColors;
				}
				Invalidate(); 
			}
		}

		public int SelectedIndex
		{
			get { return selectedIndex; }
			set 
			{ 
				// Out-of-range or unchanged values are ignored, but the control still repaints.
				if (value >= 0 && labels != null && value < labels.Length && selectedIndex != value)
				{ 
					selectedIndex = value;
					// Entries left as Color.Empty keep the current ForeColor instead of changing
					// it.
					if (colors != null && colors[selectedIndex] != Color.Empty) 
						ForeColor = colors[selectedIndex];
					NotifyPropertyChanged("SelectedIndex");
				}
				Invalidate(); 
			}
		}


		public NiceMultiStateButton()
		{
			
			InitializeComponent();
			Labels	= new String[0];
			Colors	= new Color[0];
		}

		


		protected override void OnClick(EventArgs e)
		{
			// Click handlers run before the index moves, so they see the previous state. Example:
			// with three labels, index 2 becomes (2 + 1) % 3 = 0.
			base.OnClick (e);
			if (SelectedIndex >= 0 && labels != null && labels.Length > 0)
				SelectedIndex = (SelectedIndex + 1) % labels.Length;
		}
	}
}
