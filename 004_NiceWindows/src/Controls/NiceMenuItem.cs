using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nice.Windows.Controls
{
	/// <summary>
	/// One entry of a menu control. Id tells the entry to the ClickItem and FilterItem handlers;
	/// an Id that starts with "_" marks a heading, which is drawn as a separator and cannot be
	/// clicked. Description is the text shown (a resource key until Traslate replaces it). The
	/// picture is ImageList[ImageIndex] when both are set, else Image; while the entry is selected,
	/// ImageList[ImageSelectedIndex] or ImageSelected when set. Items are the entries one level
	/// down and Parent the entry one level up.
	/// </summary>
	public class NiceMenuItem
	{
		#region Class Members

		private string			id					= "";
		private string			description			= "";
		private string			descriptionKey;
		private bool			enabled				= true;
		private object			data;
		private object			tag;
		private Image			image;
		private Image			imageSelected;
		private ImageList		imageList;
		private int				imageIndex			= -1;
		private int				imageSelectedIndex	= -1;
		private NiceMenuItem[]	items				= new NiceMenuItem[0];
		private NiceMenuItem	parent;
		#endregion

		#region Properties

		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		public string Description
		{
			get { return description; }
			set 
			{ 
				description		= value;
				descriptionKey	= null;
			}
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		public object Data
		{
			get { return data; }
			set { data = value; }
		}

		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		public Image Image
		{
			get { return image; }
			set { image = value; }
		}

		public Image ImageSelected
		{
			get { return imageSelected; }
			set { imageSelected = value; }
		}

		public ImageList ImageList
		{
			get { return imageList; }
			set { imageList = value; }
		}

		public int ImageIndex
		{
			get { return imageIndex; }
			set { imageIndex = value; }
		}

		public int ImageSelectedIndex
		{
			get { return imageSelectedIndex; }
			set { imageSelectedIndex = value; }
		}

		public NiceMenuItem[] Items
		{
			get { return items; }
			set { items = value != null ? value : new NiceMenuItem[0]; }
		}

		public NiceMenuItem Parent
		{
			get { return parent; }
			set { parent = value; }
		}
		#endregion

		#region Internal Methods

		/// <summary> True for headings, whose Id starts with "_". </summary>
		internal bool IsSeparator
		{
			get { return id != null && id.StartsWith("_"); }
		}

		/// <summary>
		/// The picture for the selected or the normal state; the selected state falls back to the
		/// normal picture when it has none of its own.
		/// </summary>
		internal Image GetImage(bool selected)
		{
			if (selected)
			{
				if (imageList != null && imageSelectedIndex >= 0 && imageSelectedIndex < imageList.Images.Count)
					return imageList.Images[imageSelectedIndex];
				if (imageSelected != null)
					return imageSelected;
			}
			if (imageList != null && imageIndex >= 0 && imageIndex < imageList.Images.Count)
				return imageList.Images[imageIndex];
			return image;
		}

		/// <summary>
		/// Replaces Description with the resource string it names. The name is kept, so a later
		/// call with another culture's resources translates from the name again; a name with no
		/// resource leaves the text as it is.
		/// </summary>
		internal void Traslate(System.Resources.ResourceManager resourceManager)
		{
			if (descriptionKey == null)
				descriptionKey = description;
			if (String.IsNullOrEmpty(descriptionKey))
				return;
			string text = resourceManager.GetString(descriptionKey);
			if (text != null)
				description = text;
		}
		#endregion
	}
}
