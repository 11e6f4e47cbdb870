/*
 * A Windows Forms user control that edits a MAC address range as two rows of six two-character hex
 * text boxes, a begin row and an end row. SetData splits two dash-separated strings into the boxes
 * and records each part in a name-keyed list. getBeginBlockData and getEndBlockData rebuild
 * dash-joined strings from that list, not from the boxes, so typed edits show up there only if the
 * Leave handlers attached through AddEventHandlers call addUpdateBlockData. The per-box key
 * handlers filter keystrokes, move focus between boxes in a fixed order, and pad short entries
 * when a box is validated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
   public class TargetMacAddressRangeControl : TargetControl
   {
      #region Constants

      /// <summary>
      /// Each value serves three roles: it is the Name given to a box by SetupBlock, the case label
      /// GoNext and GoPrevious switch on, and the key stored in m_blockList. Changing one value
      /// changes all three together.
      /// </summary>
      public const string BEGIN_BLOCK1 = "BeginBlock1";
      public const string BEGIN_BLOCK2 = "BeginBlock2";
      public const string BEGIN_BLOCK3 = "BeginBlock3";
      public const string BEGIN_BLOCK4 = "BeginBlock4";
      public const string BEGIN_BLOCK5 = "BeginBlock5";
      public const string BEGIN_BLOCK6 = "BeginBlock6";
      public const string END_BLOCK1 = "EndBlock1";
      public const string END_BLOCK2 = "EndBlock2";
      public const string END_BLOCK3 = "EndBlock3";
      public const string END_BLOCK4 = "EndBlock4";
      public const string END_BLOCK5 = "EndBlock5";
      public const string END_BLOCK6 = "EndBlock6";

      #endregion

      #region Fields

      public bool m_B1IsSet = false;
      /// <summary>
      /// Holds (block name, text) pairs. Only addUpdateBlockData changes it, and that method
      /// removes any entry with the same name before appending, so each name appears at most once.
      /// Entries are kept in update order, not in box order.
      /// </summary>
      private List<KeyValuePair<string, string>> m_blockList = new List<KeyValuePair<string, string>>();

      #endregion

      #region Methods

      #region Constructor

      public TargetMacAddressRangeControl()
      {
         InitializeComponent();
      }

      #endregion

      /// <summary>
      /// Sets the begin and end blocks from the given addresses
      /// </summary>
      /// <param name="begin"></param>
      /// <param name="end"></param>
      public void SetData(string begin, string end)
      {
         // If either string is null or empty, nothing changes and the boxes keep their current
         // text. Otherwise each string must hold at least six dash-separated parts, or indexing
         // throws. For example "0A-1B-2C-3D-4E-5F" puts "0A" in block 1 and "5F" in block 6, and
         // any parts after the sixth are ignored.
         if ((!string.IsNullOrEmpty(begin)) && (!string.IsNullOrEmpty(end)))
         {
            string[] begins = begin.Split('-');
            string[] ends = end.Split('-');
            // Each box's text and its list entry are set together, so the getters return the
            // loaded values even if the user never focuses a box.
            BeginBlock1.Text = begins[0];
            addUpdateBlockData(BEGIN_BLOCK1, begins[0]);
            BeginBlock2.Text = begins[1];
            addUpdateBlockData(BEGIN_BLOCK2, begins[1]);
            BeginBlock3.Text = begins[2];
            addUpdateBlockData(BEGIN_BLOCK3, begins[2]);
            BeginBlock4.Text = begins[3];
            addUpdateBlockData(BEGIN_BLOCK4, begins[3]);
            BeginBlock5.Text = begins[4];
            addUpdateBlockData(BEGIN_BLOCK5, begins[4]);
            BeginBlock6.Text = begins[5];
            addUpdateBlockData(BEGIN_BLOCK6, begins[5]);
            EndBlock1.Text = ends[0];
            addUpdateBlockData(END_BLOCK1, ends[0]);
            EndBlock2.Text = ends[1];
            addUpdateBlockData(END_BLOCK2, ends[1]);
            EndBlock3.Text = ends[2];
            addUpdateBlockData(END_BLOCK3, ends[2]);
            EndBlock4.Text = ends[3];
            addUpdateBlockData(END_BLOCK4, ends[3]);
            EndBlock5.Text = ends[4];
            addUpdateBlockData(END_BLOCK5, ends[4]);
            EndBlock6.Text = ends[5];
            addUpdateBlockData(END_BLOCK6, ends[5]);
         }
      }

      /// <summary>
      /// Handlers are attached with +=, so calling this twice runs each handler twice. Focus moves
      /// made by GoNext and GoPrevious also raise Leave. Nothing else in this class copies typed
      /// text into m_blockList, so these handlers are the only route for edits to reach the
      /// getters.
      /// </summary>
      public void AddEventHandlers(
         EventHandler beginBlock1,
         EventHandler beginBlock2,
         EventHandler beginBlock3,
         EventHandler beginBlock4,
         EventHandler beginBlock5,
         EventHandler beginBlock6,
         EventHandler endBlock1,
         EventHandler endBlock2,
         EventHandler endBlock3,
         EventHandler endBlock4,
         EventHandler endBlock5,
         EventHandler endBlock6)
      {
         BeginBlock1.Leave += beginBlock1;
         BeginBlock2.Leave += beginBlock2;
         BeginBlock3.Leave += beginBlock3;
         BeginBlock4.Leave += beginBlock4;
         BeginBlock5.Leave += beginBlock5;
         BeginBlock6.Leave += beginBlock6;
         EndBlock1.Leave += endBlock1;
         EndBlock2.Leave += endBlock2;
         EndBlock3.Leave += endBlock3;
         EndBlock4.Leave += endBlock4;
         EndBlock5.Leave += endBlock5;
         EndBlock6.Leave += endBlock6;
      }

      /// <summary>
      /// The focus order is begin 1 to 6, then end 1 to 6, then back to begin 1, so the sequence
      /// wraps around. The switch matches the Name that SetupBlock set, and any other name is
      /// ignored.
      /// </summary>
      private void GoNext(TextBox mtb)
      {
         if (mtb != null && !string.IsNullOrEmpty(mtb.Name))
         {
            switch (mtb.Name)
            {
               case BEGIN_BLOCK1:
                  // Move to begining block 2
                  BeginBlock2.Focus();
                  break;
               case BEGIN_BLOCK2:
                  // Move to begining block 3
                  BeginBlock3.Focus();
                  break;
               case BEGIN_BLOCK3:
                  // Move to begining block 4
                  BeginBlock4.Focus();
                  break;
               case BEGIN_BLOCK4:
                  // Move to begining block 5
                  BeginBlock5.Focus();
                  break;
               case BEGIN_BLOCK5:
                  // Move to begining block 6
                  BeginBlock6.Focus();
                  break;
               case BEGIN_BLOCK6:
                  // Move to ending block 1
                  EndBlock1.Focus();
                  break;
               case END_BLOCK1:
                  // Move to ending block 2
                  EndBlock2.Focus();
                  break;
               case END_BLOCK2:
                  // Move to ending block 3
                  EndBlock3.Focus();
                  break;
               case END_BLOCK3:
                  // Move to ending block 4
                  EndBlock4.Focus();
                  break;
               case END_BLOCK4:
                  // Move to ending block 5
                  EndBlock5.Focus();
                  break;
               case END_BLOCK5:
                  // Move to ending block 6
                  EndBlock6.Focus();
                  break;
               case END_BLOCK6:
                  // Move to begining block 1
                  BeginBlock1.Focus();
                  break;
            }
         }
      }

      /// <summary>
      /// This is the reverse of GoNext, except that it does not wrap: BeginBlock1 has no case, so
      /// moving back from it leaves focus where it is.
      /// </summary>
      private void GoPrevious(TextBox mtb)
      {
         if (mtb != null && !string.IsNullOrEmpty(mtb.Name))
         {
            switch (mtb.Name)
            {
               case BEGIN_BLOCK2:
                  // Move to begining block 1
                  BeginBlock1.Focus();
                  break;
               case BEGIN_BLOCK3:
                  // Move to begining block 2
                  BeginBlock2.Focus();
                  break;
               case BEGIN_BLOCK4:
                  // Move to begining block 3
                  BeginBlock3.Focus();
                  break;
               case BEGIN_BLOCK5:
                  // Move to begining block 4
                  BeginBlock4.Focus();
                  break;
               case BEGIN_BLOCK6:
                  // Move to begining block 5
                  BeginBlock5.Focus();
                  break;
               case END_BLOCK1:
                  // Move to begining block 6
                  BeginBlock6.Focus();
                  break;
               case END_BLOCK2:
                  // Move to ending block 1
                  EndBlock1.Focus();
                  break;
               case END_BLOCK3:
                  // Move to ending block 2
                  EndBlock2.Focus();
                  break;
               case END_BLOCK4:
                  // Move to ending block 3
                  EndBlock3.Focus();
                  break;
               case END_BLOCK5:
                  // Move to ending block 4
                  EndBlock4.Focus();
                  break;
               case END_BLOCK6:
                  // Move to ending block 5
                  EndBlock5.Focus();
                  break;
            }
         }
      }

      /// <summary>
      /// Selecting all the text on entry makes the next typed digit replace both characters rather
      /// than being blocked by MaxLength 2. An empty box is left alone.
      /// </summary>
      private void BlockEnter(object sender, EventArgs e)
      {
         TextBox tb = sender as TextBox;
         if (!tb.Equals(null) && !string.IsNullOrEmpty(tb.Text) && tb.Text.Length > 0)
         {
            tb.SelectAll();
         }
      }

      /// <summary>
      /// Suppressing the key press stops the character from being inserted. Keys that Global
      /// rejects as both management and hex keys are suppressed. Shift is suppressed on its own
      /// line, so it is dropped even if Global.IsManageKey accepts it.
      /// </summary>
      private void BlockKeyDown(object sender, KeyEventArgs e)
      {
         Keys k = e.KeyCode;
         // Test if the key pressed is not a manage key or not a valid hex character
         if (!Global.IsManageKey(k) && (!Global.IsHex(k)))
         {
            // Don't accept key
            e.SuppressKeyPress = true;
         }
         // If it is the shift key
         if (k.Equals(Keys.ShiftKey))
         {
            // Don't accept key
            e.SuppressKeyPress = true;
         }
      }

      /// <summary>
      /// This runs before KeyDown and acts only when the box already has text. It compares KeyData,
      /// which includes modifier keys, so a combination such as Shift+Right does not match
      /// Keys.Right. Space or the numeric keypad decimal key always advances to the next box.
      /// </summary>
      private void BlockPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
      {
         TextBox tb = sender as TextBox;
         if (!tb.Equals(null) && !string.IsNullOrEmpty(tb.Text))
         {
            if (e.KeyData.Equals(Keys.Space) || e.KeyData.Equals(Keys.Decimal))
            {
               GoNext(tb);
            }
            // Right moves to the next box only when the caret is already after the last character,
            // so inside the text it still moves the caret normally.
            if (e.KeyData.Equals(Keys.Right))
            {
               int sel = tb.SelectionStart;
               if (sel.Equals(tb.Text.Length))
               {
                  GoNext(tb);
               }
            }
            // Left or Backspace at caret position 0 moves to the previous box. Anywhere else in
            // the text they act normally.
            if (e.KeyData.Equals(Keys.Left) || e.KeyData.Equals(Keys.Back))
            {
               int sel = tb.SelectionStart;
               if (sel.Equals(0))
               {
                  GoPrevious(tb);
               }
            }
            // This auto-advances after the second digit. For example, with "A" in the box and the
            // caret after it, an insert key that Global maps to '3' makes the text "A3" and then
            // focus moves to the next box.
            if (Global.IsInsertKey(e.KeyCode))
            {
               int sel = tb.SelectionStart;
               if (sel.Equals(1))
               {
                  if (tb.Text.Length.Equals(1))
                  {
                     char ch = Global.KeyCodeToHexChar(e.KeyCode);
                     tb.Text = tb.Text + ch;
                     GoNext(tb);
                  }
               }
            }
         }
      }

      /// <summary>
      /// The validation handler never cancels; it only pads the text. Empty text becomes "00", and
      /// one character such as "7" becomes "07", because the int 0 plus a string concatenates.
      /// Leave is raised before Validating, so Leave handlers see the text before this padding.
      /// </summary>
      private void BlockValidating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         TextBox tb = sender as TextBox;
         if (!tb.Equals(null))
         {
            int len = tb.Text.Length;
            if (len.Equals(0))
            {
               tb.Text = "00";
            }
            else if (tb.Text.Length.Equals(1))
            {
               tb.Text = 0 + tb.Text;
            }
         }
      }

      /// <summary>
      /// List.Find returns a default pair with a null Key when nothing matches, which is why the
      /// empty-key check tells a hit from a miss. An empty list skips the search. Even after the
      /// error message box, the new pair is still appended. Example: [(BeginBlock1, "0A")] updated
      /// with (BeginBlock1, "FF") becomes [(BeginBlock1, "FF")].
      /// </summary>
      public void addUpdateBlockData(string blockName, string blockValue)
      {
         // See if there is an existing key in the list
         if (m_blockList != null && m_blockList.Count > 0)
         {
            try
            {
               KeyValuePair<string, string> dicEntry = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
               {
                  return blk.Key.Equals(blockName);
               }
               );
               if ((!string.IsNullOrEmpty(dicEntry.Key)))
               {
                  // If it exists, remove it
                  m_blockList.Remove(dicEntry);
               }
            }
            catch
            {
               MessageBox.Show("Unable to find address block.", "Item-Level Targeting Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         }
         // Add the entry to the list
         m_blockList.Add(new KeyValuePair<string, string>(blockName, blockValue));
      }

      /// <summary>
      /// A block with no entry comes back as a default pair with a null Value, and an empty or null
      /// value is written as "00". Example: with only BeginBlock1 = "0A" and BeginBlock6 = "5F"
      /// stored, the result is "0A-00-00-00-00-5F". Stored values are not padded, so a stored "7"
      /// stays "7". If an exception occurs, whatever was built so far is returned, possibly "".
      /// </summary>
      public string getBeginBlockData()
      {
         string address = "";
         try
         {
            KeyValuePair<string, string> BeginBlock1 = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
            {
               return blk.Key.Equals(BEGIN_BLOCK1);
            }
            );
            KeyValuePair<string, string> BeginBlock2 = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
            {
               return blk.Key.Equals(BEGIN_BLOCK2);
            }
            );
            KeyValuePair<string, string> BeginBlock3 = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
            {
               return blk.Key.Equals(BEGIN_BLOCK3);
            }
            );
            KeyValuePair<string, string> BeginBlock4 = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
            {
               return blk.Key.Equals(BEGIN_BLOCK4);
            }
            );
            KeyValuePair<string, string> BeginBlock5 = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
            {
               return blk.Key.Equals(BEGIN_BLOCK5);
            }
            );
            KeyValuePair<string, string> BeginBlock6 = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
            {
               return blk.Key.Equals(BEGIN_BLOCK6);
            }
            );
            address = (!string.IsNullOrEmpty((string)BeginBlock1.Value)) ? ((string)BeginBlock1.Value) + "-" : "00-";
            address += (!string.IsNullOrEmpty((string)BeginBlock2.Value)) ? ((string)BeginBlock2.Value) + "-" : "00-";
            address += (!string.IsNullOrEmpty((string)BeginBlock3.Value)) ? ((string)BeginBlock3.Value) + "-" : "00-";
            address += (!string.IsNullOrEmpty((string)BeginBlock4.Value)) ? ((string)BeginBlock4.Value) + "-" : "00-";
            address += (!string.IsNullOrEmpty((string)BeginBlock5.Value)) ? ((string)BeginBlock5.Value) + "-" : "00-";
            address += (!string.IsNullOrEmpty((string)BeginBlock6.Value)) ? ((string)BeginBlock6.Value) : "00";
         }
         catch
         {
            MessageBox.Show("Unable to find address block.", "Item-Level Targeting Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
         return address;
      }

      /// <summary>
      /// This mirrors getBeginBlockData over the six end keys, with the same "00" fill for missing
      /// or empty entries. Example: no end entries stored at all gives "00-00-00-00-00-00".
      /// </summary>
      public string getEndBlockData()
      {
         string address = "";
         try
         {
            KeyValuePair<string, string> EndBlock1 = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
            {
               return blk.Key.Equals(END_BLOCK1);
            }
            );
            KeyValuePair<string, string> EndBlock2 = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
            {
               return blk.Key.Equals(END_BLOCK2);
            }
            );
            KeyValuePair<string, string> EndBlock3 = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
            {
               return blk.Key.Equals(END_BLOCK3);
            }
            );
            KeyValuePair<string, string> EndBlock4 = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
            {
               return blk.Key.Equals(END_BLOCK4);
            }
            );
            KeyValuePair<string, string> EndBlock5 = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
            {
               return blk.Key.Equals(END_BLOCK5);
            }
            );
            KeyValuePair<string, string> EndBlock6 = m_blockList.Find(delegate(KeyValuePair<string, string> blk)
            {
               return blk.Key.Equals(END_BLOCK6);
            }
            );
            address = (!string.IsNullOrEmpty((string)EndBlock1.Value)) ? ((string)EndBlock1.Value) + "-" : "00-";
            address += (!string.IsNullOrEmpty((string)EndBlock2.Value)) ? ((string)EndBlock2.Value) + "-" : "00-";
            address += (!string.IsNullOrEmpty((string)EndBlock3.Value)) ? ((string)EndBlock3.Value) + "-" : "00-";
            address += (!string.IsNullOrEmpty((string)EndBlock4.Value)) ? ((string)EndBlock4.Value) + "-" : "00-";
            address += (!string.IsNullOrEmpty((string)EndBlock5.Value)) ? ((string)EndBlock5.Value) + "-" : "00-";
            address += (!string.IsNullOrEmpty((string)EndBlock6.Value)) ? ((string)EndBlock6.Value) : "00";
         }
         catch
         {
            MessageBox.Show("Unable to find address block.", "Item-Level Targeting Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
         return address;
      }

      #endregion

      #region Component Designer generated code

      private System.ComponentModel.IContainer components = null;

      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.TextBox BeginBlock6;
      private System.Windows.Forms.TextBox BeginBlock5;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.TextBox BeginBlock4;
      private System.Windows.Forms.TextBox BeginBlock3;
      private System.Windows.Forms.TextBox BeginBlock2;
      private System.Windows.Forms.TextBox BeginBlock1;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.TextBox EndBlock6;
      private System.Windows.Forms.TextBox EndBlock5;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.Label label13;
      private System.Windows.Forms.TextBox EndBlock4;
      private System.Windows.Forms.TextBox EndBlock3;
      private System.Windows.Forms.TextBox EndBlock2;
      private System.Windows.Forms.TextBox EndBlock1;
      private System.Windows.Forms.TextBox MacTextBoxBegin;
      private System.Windows.Forms.TextBox MacTextBoxEnd;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Every block is borderless, holds at most two characters, is forced to upper case, and sits
      /// at y = 12 with the x given. The Name set here is what GoNext, GoPrevious and the list keys
      /// rely on. The starting "00" appears only in the box, not in m_blockList, although the
      /// getters also yield "00" for a missing entry. Leave handlers are not wired here;
      /// AddEventHandlers does that.
      /// </summary>
      private void SetupBlock(TextBox block, string name, int x, int tabIndex)
      {
         block.BorderStyle = System.Windows.Forms.BorderStyle.None;
         block.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         block.Location = new System.Drawing.Point(x, 12);
         block.MaxLength = 2;
         block.Name = name;
         block.Size = new System.Drawing.Size(18, 13);
         block.TabIndex = tabIndex;
         block.Text = "00";
         block.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         block.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.BlockPreviewKeyDown);
         block.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BlockKeyDown);
         block.Enter += new System.EventHandler(this.BlockEnter);
         block.Validating += new System.ComponentModel.CancelEventHandler(this.BlockValidating);
      }

      /// <summary>
      /// Each separator is an 8-pixel "-" label. An 18-pixel block plus an 8-pixel separator gives
      /// a 26-pixel step. For example, BeginBlock1 is at x 61, its separator at 79, and BeginBlock2
      /// at 87.
      /// </summary>
      private void SetupSeparator(Label separator, string name, int x, int tabIndex)
      {
         separator.BackColor = System.Drawing.SystemColors.Window;
         separator.Location = new System.Drawing.Point(x, 12);
         separator.Name = name;
         separator.Size = new System.Drawing.Size(8, 13);
         separator.TabIndex = tabIndex;
         separator.Text = "-";
      }

      /// <summary>
      /// Required method for Designer support.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TargetMacAddressRangeControl));
         this.label2 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.BeginBlock6 = new System.Windows.Forms.TextBox();
         this.BeginBlock5 = new System.Windows.Forms.TextBox();
         this.label6 = new System.Windows.Forms.Label();
         this.label7 = new System.Windows.Forms.Label();
         this.label8 = new System.Windows.Forms.Label();
         this.BeginBlock4 = new System.Windows.Forms.TextBox();
         this.BeginBlock3 = new System.Windows.Forms.TextBox();
         this.BeginBlock2 = new System.Windows.Forms.TextBox();
         this.BeginBlock1 = new System.Windows.Forms.TextBox();
         this.label9 = new System.Windows.Forms.Label();
         this.label10 = new System.Windows.Forms.Label();
         this.EndBlock6 = new System.Windows.Forms.TextBox();
         this.EndBlock5 = new System.Windows.Forms.TextBox();
         this.label11 = new System.Windows.Forms.Label();
         this.label12 = new System.Windows.Forms.Label();
         this.label13 = new System.Windows.Forms.Label();
         this.EndBlock4 = new System.Windows.Forms.TextBox();
         this.EndBlock3 = new System.Windows.Forms.TextBox();
         this.EndBlock2 = new System.Windows.Forms.TextBox();
         this.EndBlock1 = new System.Windows.Forms.TextBox();
         this.MacTextBoxBegin = new System.Windows.Forms.TextBox();
         this.MacTextBoxEnd = new System.Windows.Forms.TextBox();
         this.SuspendLayout();
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(220, 12);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(26, 13);
         this.label2.TabIndex = 28;
         this.label2.Text = "And";
         // 
         // label3
         // 
         this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.label3.Location = new System.Drawing.Point(3, 39);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(721, 47);
         this.label3.TabIndex = 25;
         this.label3.Text = resources.GetString("label3.Text");
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(3, 12);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(49, 13);
         this.label1.TabIndex = 26;
         this.label1.Text = "Between";
         // 
         // begin address separators and blocks
         // 
         SetupSeparator(this.label4, "label4", 181, 36);
         SetupSeparator(this.label5, "label5", 155, 37);
         SetupBlock(this.BeginBlock6, BEGIN_BLOCK6, 189, 39);
         SetupBlock(this.BeginBlock5, BEGIN_BLOCK5, 163, 38);
         SetupSeparator(this.label6, "label6", 131, 31);
         SetupSeparator(this.label7, "label7", 105, 32);
         SetupSeparator(this.label8, "label8", 79, 29);
         SetupBlock(this.BeginBlock4, BEGIN_BLOCK4, 139, 35);
         SetupBlock(this.BeginBlock3, BEGIN_BLOCK3, 113, 34);
         SetupBlock(this.BeginBlock2, BEGIN_BLOCK2, 87, 33);
         SetupBlock(this.BeginBlock1, BEGIN_BLOCK1, 61, 30);
         // 
         // end address separators and blocks
         // 
         SetupSeparator(this.label9, "label9", 379, 47);
         SetupSeparator(this.label10, "label10", 353, 48);
         SetupBlock(this.EndBlock6, END_BLOCK6, 387, 50);
         SetupBlock(this.EndBlock5, END_BLOCK5, 361, 49);
         SetupSeparator(this.label11, "label11", 329, 42);
         SetupSeparator(this.label12, "label12", 303, 43);
         SetupSeparator(this.label13, "label13", 277, 40);
         SetupBlock(this.EndBlock4, END_BLOCK4, 337, 46);
         SetupBlock(this.EndBlock3, END_BLOCK3, 311, 45);
         SetupBlock(this.EndBlock2, END_BLOCK2, 285, 44);
         SetupBlock(this.EndBlock1, END_BLOCK1, 259, 41);
         // 
         // MacTextBoxBegin
         // 
         this.MacTextBoxBegin.Location = new System.Drawing.Point(60, 9);
         this.MacTextBoxBegin.Name = "MacTextBoxBegin";
         this.MacTextBoxBegin.Size = new System.Drawing.Size(149, 20);
         this.MacTextBoxBegin.TabIndex = 51;
         // 
         // MacTextBoxEnd
         // 
         this.MacTextBoxEnd.Location = new System.Drawing.Point(258, 9);
         this.MacTextBoxEnd.Name = "MacTextBoxEnd";
         this.MacTextBoxEnd.Size = new System.Drawing.Size(150, 20);
         this.MacTextBoxEnd.TabIndex = 52;
         // 
         // TargetMacAddressRangeControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.Controls.Add(this.label9);
         this.Controls.Add(this.label10);
         this.Controls.Add(this.EndBlock6);
         this.Controls.Add(this.EndBlock5);
         this.Controls.Add(this.label11);
         this.Controls.Add(this.label12);
         this.Controls.Add(this.label13);
         this.Controls.Add(this.EndBlock4);
         this.Controls.Add(this.EndBlock3);
         this.Controls.Add(this.EndBlock2);
         this.Controls.Add(this.EndBlock1);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.label5);
         this.Controls.Add(this.BeginBlock6);
         this.Controls.Add(this.BeginBlock5);
         this.Controls.Add(this.label6);
         this.Controls.Add(this.label7);
         this.Controls.Add(this.label8);
         this.Controls.Add(this.BeginBlock4);
         this.Controls.Add(this.BeginBlock3);
         this.Controls.Add(this.BeginBlock2);
         this.Controls.Add(this.BeginBlock1);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.MacTextBoxBegin);
         this.Controls.Add(this.MacTextBoxEnd);
         this.Name = "TargetMacAddressRangeControl";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
}
