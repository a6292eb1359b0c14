/*
 * A right-aligned menu that lists channel 0's protocol names from Protocol.List. Clicking an item
 * asks for confirmation, then saves the item's position as the protocol and saves COMSET. The
 * items are built once in the constructor and are never rebuilt. Read shows Protocol.Disp as the
 * caption, hides the menu when the gateway option is on and enables it only in WAIT mode.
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

namespace MainWindow
{
    public class ProtocolClass : ToolStripMenuItem
    {
        public class ItemClass : ToolStripMenuItem
        {
            private int Index;
            private MsgBoxClass MsgBox;
            public ItemClass(int INDEX)
            {
                Index = INDEX;

                Text = ComSetFunction.COMSET.ComCh[0].Protocol.List[INDEX];
                Click += Mouse_Click;
                MsgBox = new MsgBoxClass();
            }

            private void Mouse_Click(object SENDER, EventArgs e)
            {
                if (MsgBox.UpDate() == DialogResult.OK)
                {
                    // The item's position in Protocol.List is what is saved, not its text.
                    ComSetFunction.COMSET.ComCh[0].Protocol.Save(Index);
                    ComSetFunction.COMSET.Save();
                }
            }
        }


        private ItemClass[] Item;

        public ProtocolClass()
        {
            int Index, Size;

            Alignment = ToolStripItemAlignment.Right;

            Size = ComSetFunction.COMSET.ComCh[0].Protocol.List.Length;
            Item = new ItemClass[Size];
            for (Index = 0; Index < Size; Index++)
            {
                Item[Index] = new ItemClass(Index);
            }
            DropDownItems.AddRange((ToolStripItem[])Item);
        }

        public void Read()
        {
            Text = ComSetFunction.COMSET.ComCh[0].Protocol.Disp;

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
    }
}
