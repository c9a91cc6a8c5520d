/*
 * Drives NiceMenuControl and NiceButtonMenuControl as a user would, and checks selection,
 * clicking, filtering, navigation and translation. Small subclasses reach the protected key, mouse
 * and click handlers, and a dictionary-backed ResourceManager supplies translations. Most tests
 * share the six rows from PanelMenu, where Id "_" marks a heading and item 2 is disabled.
 * Selection moves only over rows that are neither, and ClickItem handlers record what was clicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Nice.Windows.Controls;
using Xunit;

namespace Nice.Tests.Windows
{
	public class MenuControlTests
	{
		/// <summary> Lets the test press keys and click with the mouse. </summary>
		class TestMenu : NiceMenuControl
		{
			public void Key(Keys key)
			{
				OnKeyDown(new KeyEventArgs(key));
			}

			public void MouseClick(int x, int y)
			{
				// A click is sent as a left-button down followed by an up at the same point.
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
			}
		}

		/// <summary> A button the test can click. </summary>
		class TestButton : Button
		{
			public void Hit()
			{
				OnClick(EventArgs.Empty);
			}
		}

		/// <summary> Resource strings from a dictionary, as the panels' ResourceManager gives them. </summary>
		class DictionaryResources : ResourceManager
		{
			private readonly Dictionary<string, string> strings;

			public DictionaryResources(Dictionary<string, string> strings)
			{
				this.strings = strings;
			}

			public override string GetString(string name, CultureInfo culture)
			{
				string s;
				// Returns null for a name not in the dictionary, which Traslate must treat as
				// having no translation.
				return strings.TryGetValue(name, out s) ? s : null;
			}
		}

		private static NiceMenuItem Item(NiceMenuItem parent, string id, string description)
		{
			NiceMenuItem item = new NiceMenuItem();
			item.Id = id;
			item.Description = description;
			item.Parent = parent;
			return item;
		}

		/// <summary> A panel's menu as its designer builds it: heading, three entries (B disabled), heading, one entry. </summary>
		private static TestMenu PanelMenu(out NiceMenuItem[] items)
		{
			NiceMenuItem root = Item(null, "", "Menu");
			// Indexes 0 and 4 are headings and B at index 2 is disabled below, so only rows 1, 3
			// and 5 can be selected or clicked.
			items = new NiceMenuItem[] {
				Item(root, "_", "memory_codes"),
				Item(root, "A", "a"),
				Item(root, "B", "b"),
				Item(root, "C", "c"),
				Item(root, "_", "settings"),
				Item(root, "D", "d")};
			items[2].Enabled = false;
			root.Items = items;

			TestMenu menu = new TestMenu();
			menu.Size = new Size(200, 400);
			menu.Items = items;
			menu.Root = root;
			return menu;
		}

		[Fact]
		public void OkButtonClicksTheSelectedItemWithItsId()
		{
			NiceMenuItem[] items;
			using (TestMenu menu = PanelMenu(out items))
			using (TestButton ok = new TestButton())
			{
				List<string> clicked = new List<string>();
				menu.ClickItem += delegate(NiceMenuItem item) { clicked.Add(item.Id); return true; };
				menu.OKButton = ok;

				menu.SelectedIndex = 3;
				ok.Hit();
				// Headings and disabled entries do not click.
				menu.SelectedIndex = 0;
				ok.Hit();
				menu.SelectedIndex = 2;
				ok.Hit();

				Assert.Equal(new string[] { "C" }, clicked.ToArray());
			}
		}

		[Fact]
		public void MouseClickHitsTheRowUnderThePointer()
		{
			NiceMenuItem[] items;
			using (TestMenu menu = PanelMenu(out items))
			{
				NiceMenuItem clicked = null;
				menu.ClickItem += delegate(NiceMenuItem item) { clicked = item; return true; };

				// Heading rows are one line plus 6 pixels, entry rows one line plus 10.
				int heading = menu.Font.Height + 6;
				int entry = menu.Font.Height + 10;
				// Rows run heading [0, h), A [h, h+e), B [h+e, h+2e), C [h+2e, h+3e). The first
				// click lands one pixel into disabled B and clicks nothing; the second lands one
				// pixel into C, which is clicked and selected.
				menu.MouseClick(50, heading + entry + 1);

				Assert.Null(clicked);
				menu.MouseClick(50, heading + 2 * entry + 1);
				Assert.Same(items[3], clicked);
				Assert.Equal(3, menu.SelectedIndex);
			}
		}

		[Fact]
		public void ArrowsAndButtonsSkipHeadingsAndDisabledItems()
		{
			NiceMenuItem[] items;
			using (TestMenu menu = PanelMenu(out items))
			using (TestButton up = new TestButton())
			using (TestButton down = new TestButton())
			{
				menu.UpButton = up;
				menu.DownButton = down;
				// Nothing is selected at first. Each step skips the headings at 0 and 4 and
				// disabled B at 2, so the selection goes -1 to 1, 3 and 5, stays at 5 at the
				// bottom, then goes back up to 3 and 1.
				Assert.Equal(-1, menu.SelectedIndex);

				menu.Key(Keys.Down);
				Assert.Equal(1, menu.SelectedIndex);
				down.Hit();
				Assert.Equal(3, menu.SelectedIndex);
				menu.Key(Keys.Down);
				Assert.Equal(5, menu.SelectedIndex);
				down.Hit();
				Assert.Equal(5, menu.SelectedIndex);
				up.Hit();
				menu.Key(Keys.Up);
				Assert.Equal(1, menu.SelectedIndex);
			}
		}

		[Fact]
		public void FilterAsksAboutEveryItemAndHidesRefusedOnes()
		{
			NiceMenuItem[] items;
			using (TestMenu menu = PanelMenu(out items))
			using (TestButton ok = new TestButton())
			{
				List<NiceMenuItem> asked = new List<NiceMenuItem>();
				menu.FilterItem += delegate(NiceMenuItem item) { asked.Add(item); return item.Id != "A"; };
				NiceMenuItem clicked = null;
				menu.ClickItem += delegate(NiceMenuItem item) { clicked = item; return true; };
				menu.OKButton = ok;
				menu.SelectedIndex = 3;

				// FilterItem is asked about every item in order, headings included. Refusing A
				// leaves five shown rows: heading, B, C, heading, D.
				menu.Filter();

				Assert.Equal(items, asked.ToArray());
				// The selected item stays selected, at its new index; indexes count shown items only.
				Assert.Equal(2, menu.SelectedIndex);
				// Index 5 is past the five shown rows, which run from 0 to 4, so the selection
				// stays at 2. Index 4 is D, which is items[5].
				menu.SelectedIndex = 5;
				Assert.Equal(2, menu.SelectedIndex);
				menu.SelectedIndex = 4;
				ok.Hit();
				Assert.Same(items[5], clicked);
			}
		}

		[Fact]
		public void NavigateAfterClickOpensSubItemsAndBackReturns()
		{
			NiceMenuItem root = Item(null, "", "Menu");
			NiceMenuItem codes = Item(root, "Codes", "codes");
			NiceMenuItem exit = Item(root, "Exit", "exit");
			root.Items = new NiceMenuItem[] { codes, exit };
			NiceMenuItem read = Item(codes, "Read", "read");
			codes.Items = new NiceMenuItem[] { read };

			using (TestMenu menu = new TestMenu())
			using (TestButton back = new TestButton())
			{
				menu.Items = root.Items;
				menu.Root = root;
				menu.BackButton = back;
				menu.NavigateAfterClick = true;
				List<string> clicked = new List<string>();
				menu.ClickItem += delegate(NiceMenuItem item) { clicked.Add(item.Id); return true; };

				menu.SelectedIndex = 0;
				// With NavigateAfterClick set, Enter raises ClickItem for Codes and opens its
				// children with the first one selected. Enter on Read, which has no children, only
				// clicks it, since Back then lands on the root list.
				menu.Key(Keys.Enter);
				Assert.Equal(new NiceMenuItem[] { read }, menu.Items);
				Assert.Equal(0, menu.SelectedIndex);
				menu.Key(Keys.Enter);

				// Back returns to the parent list with Codes, the item it came from, selected at
				// index 0, and never raises ClickItem.
				back.Hit();
				Assert.Equal(root.Items, menu.Items);
				Assert.Equal(0, menu.SelectedIndex);
				// At the top level Back has nowhere to go.
				back.Hit();
				Assert.Equal(root.Items, menu.Items);
				Assert.Equal(new string[] { "Codes", "Read" }, clicked.ToArray());
			}
		}

		[Fact]
		public void TraslateReplacesDescriptionsAndCanBeRepeated()
		{
			NiceMenuItem[] items;
			using (TestMenu menu = PanelMenu(out items))
			{
				menu.Traslate(new DictionaryResources(new Dictionary<string, string> { { "memory_codes", "Memory codes" }, { "a", "Read" } }));
				Assert.Equal("Memory codes", items[0].Description);
				Assert.Equal("Read", items[1].Description);
				// No resource: the text stays.
				Assert.Equal("c", items[3].Description);

				// The second lookup finds "a" even though items[1] now reads "Read", so lookups
				// use the first text and not the translated one.
				menu.Traslate(new DictionaryResources(new Dictionary<string, string> { { "a", "Leggi" } }));
				Assert.Equal("Leggi", items[1].Description);
			}
		}

		[Fact]
		public void GridMenuMakesAButtonPerItemAndArrowsMoveByRows()
		{
			NiceMenuItem root = Item(null, "", "Menu");
			List<NiceMenuItem> list = new List<NiceMenuItem>();
			for (int i = 0; i < 7; i++)
				list.Add(Item(root, "I" + i, "item " + i));
			root.Items = list.ToArray();

			using (Form form = new Form())
			{
				NiceButtonMenuControl menu = new NiceButtonMenuControl();
				// A width of 302 fits three 100-pixel items per row, and I6 is filtered out, so
				// six buttons are made.
				menu.Size = new Size(302, 200);
				menu.ItemWidth = 100;
				menu.ItemHeight = 40;
				menu.Items = root.Items;
				menu.Root = root;
				menu.FilterItem += delegate(NiceMenuItem item) { return item.Id != "I6"; };
				menu.Filter();
				NiceMenuItem clicked = null;
				menu.ClickItem += delegate(NiceMenuItem item) { clicked = item; return true; };
				form.Controls.Add(menu);
				form.Show();

				Assert.Equal(6, menu.Controls.Count);
				NiceButton fifth = (NiceButton)menu.Controls[4];
				Assert.Equal("item 4", fifth.Text);
				// Button 4 is in column 4 % 3 = 1 and row 4 / 3 = 1, so its bounds start at 1 *
				// 100 + 1 and 1 * 40 + 1.
				Assert.Equal(new Rectangle(101, 41, 100, 40), fifth.Bounds);

				fifth.PerformClick();
				Assert.Same(root.Items[4], clicked);
				Assert.Equal(4, menu.SelectedIndex);

				// Three buttons a row: the up arrow goes to the same column a row higher.
				TestButton up = new TestButton();
				menu.UpButton = up;
				up.Hit();
				Assert.Equal(1, menu.SelectedIndex);
				form.Close();
			}
		}
	}
}
