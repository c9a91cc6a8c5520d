/*
 * Draws text onto one page of a print job like a simple line console. A cursor (xPos, yPos) starts
 * at the top-left margin. Write and WriteAtColumn move it across the current line, while WriteLine
 * and WriteSeparator move it down. Line height and page capacity come from the current font, and
 * HasMorePages turns true once more lines are written than fit.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;

namespace Nice.Windows.Components
{
	public class PrinterConsole 
	{
		PrintPageEventArgs	ev;

		float xPos, yPos;
		float lineHeight				= 80; 
		float linesPerPage				= 80; 
		float interLine					= 1.5f;
		float	charWidth				= 1.0f;
		
		int lines						= 0;

		Font	font;
		public	Font Font
		{
			get {return font;}
			set 
			{
				font			= value;
				// The constructor stores ev before assigning Font, because this setter measures
				// with ev.Graphics. Example: with a margin height of 1000 and a lineHeight of 20,
				// linesPerPage becomes 1000 / 20 - 1 = 49.
				lineHeight		= font.GetHeight(ev.Graphics) * interLine;
				linesPerPage	= ev.MarginBounds.Height / lineHeight - 1;
				charWidth		= ev.Graphics.MeasureString("0", font).Width;;
			}
		}

		bool	hasMorePages	= false;
		public bool HasMorePages
		{
			get {return hasMorePages;}
		}

		public PrinterConsole(PrintPageEventArgs ev)
		{
			this.ev			= ev;
			this.Font		= new Font("Arial", 10, FontStyle.Regular);
			
			this.xPos		= ev.MarginBounds.Left;
			this.yPos		= ev.MarginBounds.Top;
		}
		/// <summary> Пишет строку </summary>
		public void WriteLine(String s)
		{
			ev.Graphics.DrawString(s, font, Brushes.Black, xPos, yPos, new StringFormat());
			xPos = ev.MarginBounds.Left;
			NewLine();
		}
		private void NewLine()
		{
			yPos += lineHeight;
			lines++;
			// This only raises a flag; drawing continues below the margin until the caller stops.
			if(lines > linesPerPage ) 
			{
				hasMorePages	= true;
			}
		}
		/// <summary> Пишет строку </summary>
		public void Write(String s)
		{
			
			ev.Graphics.DrawString(s, font, Brushes.Black, xPos, yPos, new StringFormat());
			
			// Spaces are turned into zeros before measuring, so each space moves the cursor by one
			// digit's width.
			String mStr = s.Replace(" ", "0");
			xPos += ev.Graphics.MeasureString(mStr, font).Width;
		}

		public void WriteAtColumn(int col, String s)
		{
			// Example: with charWidth 7 and col 10, text starts 70 units right of the left margin.
			xPos = ev.MarginBounds.Left + charWidth * col;
			Write(s);
		}

		public void WriteSeparator()
		{
			ev.Graphics.DrawLine(Pens.Black, ev.MarginBounds.Left, yPos, ev.MarginBounds.Right, yPos);
			xPos = ev.MarginBounds.Left;
			// A separator moves down half a line and does not increment lines.
			yPos += lineHeight / 2;
		}
	}
}
