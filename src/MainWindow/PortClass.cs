/*
 * A right-aligned menu that shows channel 0's port name and lists every name in PORTLIST.List.
 * Clicking an item asks for confirmation through MsgBoxClass, then saves that name as channel 0's
 * port and saves COMSET. Read refreshes the caption and rebuilds the items only when the port list
 * has changed. It hides the menu when the gateway option is on and enables it only while
 * MAINCNT.Mode is WAIT.
 */
using System.Windows.Forms;
using ComSetFunction;
using InitSetFunction;
using MainCntFunction;
using System;
using System.Collections.Generic;
using System.Drawing;
using SetDataFunction;
using Tools;
using Scheduler;

namespace MainWindow
{
    public class PortClass : ToolStripMenuItem
    {

        public class ItemClass : ToolStripMenuItem
        {
            private int Index;
            private MsgBoxClass MsgBox;
            public ItemClass(int INDEX)
            {
                Index = INDEX;

                // Each item shows the port name at its position in the list when it is built.
                Text = SioPortFunction.PORTLIST.List[INDEX];
                Click += Mouse_Click;
                MsgBox = new MsgBoxClass();
            }

            private void Mouse_Click(object SENDER, EventArgs e)
            {
                if (MsgBox.UpDate() == DialogResult.OK)
                {
                    // The item's own text, since the list may have changed since it was built.
                    string Temp = Text;
                    ComSetFunction.COMSET.ComCh[0].Port.Save(in Temp);
                    ComSetFunction.COMSET.Save();
                }
            }
        }

        private ItemClass[] Item;

        public PortClass() 
        {
            Alignment = ToolStripItemAlignment.Right;

            Create();
        }

        public void Read()
        {
            Text = ComSetFunction.COMSET.ComCh[0].Port.Text;

            // ListCheck runs first, so the items are rebuilt only when the list differs, not on
            // every Read.
            if (ListCheck())
            {
                Create();
            }

            if (InitSetFunction.INITSET.Exp.GateWay.Data == GATEWAY_FUNCTION.OFF)
            {
                Visible = true;
            }
            else
            {
                Visible = false;
            }

            if (MainCntFunction.MAINCNT.Mode == SENDMODE.WAIT)
            {
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }
        }

        public void Create()
        {
            int Index, Size;

            Size = SioPortFunction.PORTLIST.List.Length;
            Item = new ItemClass[Size];
            // Both the Item array and the drop-down items are replaced, so they stay in step for
            // ListCheck.
            DropDownItems.Clear();

            for (Index = 0; Index < Size; Index++)
            {
                Item[Index] = new ItemClass(Index);
            }
            DropDownItems.AddRange((ToolStripItem[])Item);
        }

        /// <summary>
        /// Returns true when the count differs or any name differs at the same position, so a
        /// reordered list also triggers a rebuild. It relies on Item matching DropDownItems, which
        /// Create keeps true.
        /// </summary>
        public bool ListCheck() {

            bool Result = false;

            if (DropDownItems.Count != SioPortFunction.PORTLIST.List.Length)
            {
                Result = true;
            }
            else {
                for (int INDEX = 0; INDEX < DropDownItems.Count; INDEX++)
                {
                    if (Item[INDEX].Text != SioPortFunction.PORTLIST.List[INDEX])
                    {
                        Result = true;
                    }
                }
            }

            return Result;
        }
    }
}
