/*
 * Builds a table of Size colours that blends linearly through a list of colour stops, computing
 * the whole table once in the constructor. The two-colour constructor forwards to the array one.
 * Colors returns the computed table, not the stops.
 */
using System;
using System.Drawing;

namespace Nice.Windows.Controls
{
	#region Gradient
	public class Gradient
	{
		#region Class Members

		private int size;
		private Color[] _colors;
		private Color[] _gradient;

		#endregion

		#region Properties

		public int Size
		{
			get 
			{ 
				return size; 
			}
		}

		public Color[] Colors
		{
			get 
			{ 
				return _gradient; 
			}
		}

		#endregion

		#region Gradient Constructors

		public Gradient(int size, Color color1, Color color2) : this(size,new Color[]{color1,color2})
		{
		}

		public Gradient(int size,Color[] colors)
		{
			this.size = size;
			this._colors = colors;
			Init();
		}

		#endregion
		
		#region Private Methods

		/// <summary>
		/// Splits the table into one equal segment per adjacent pair of stops. Each segment walks
		/// from the first stop toward the next by a fixed per-channel step, truncated to int when
		/// stored. For example, size 10 with stops red 255 and 0 steps by 255/9 ≈ 28.3, ending at
		/// 0. With one stop, the integer division by zero throws DivideByZeroException.
		/// </summary>
		private void Init()
		{
			_gradient = new Color[size];
			
			int index = 0;
			int subGradSize = size / (_colors.Length -1);
			float gradsTemp = subGradSize;

			for (int i=0; i< _colors.Length -1; i++)
			{
				var c1 = _colors[i];
				var c2 = _colors[i+1];
				var redDiff = (c1.R - c2.R) / (gradsTemp - 1);
				var greenDiff = (c1.G - c2.G) / (gradsTemp - 1);
				var blueDiff = (c1.B - c2.B) / (gradsTemp - 1);

				float red = c1.R;
				float green = c1.G;
				float blue = c1.B;

				for ( int j=0; j< subGradSize; j++)
				{
					_gradient[index++] = Color.FromArgb((int) red,(int) green,(int) blue);
					if (Math.Abs(red - c2.R) < redDiff)
						red = c2.R;
					else
						red -= redDiff;
					if (Math.Abs(green - c2.G) < greenDiff)
						green = c2.G;
					else
						green -= greenDiff;
					if (Math.Abs(blue - c2.B) < blueDiff)
						blue = c2.B;
					else
						blue -= blueDiff;
				}
			}
		}
		#endregion
	}
	#endregion
}
