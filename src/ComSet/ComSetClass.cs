/*
 * Opens the communication settings dialog. When the gateway flag in InitSetFunction.INITSET is OFF
 * it shows the ComSetWindow form, otherwise the GateWay form. After an OK result from either form
 * it calls MainCntFunction.MAINCNT.Reset. Reset rebuilds only the GateWay form's channel list.
 */
using System.Windows.Forms;

using Tools;
using AppData;

using ComSetWindow;
using GateWay.Window;

namespace ComSet
{
    //#####################################################################
	//クラス定義
    //#####################################################################
    public class ComSetClass : Control
	{
		private ComSetWindow.WindowClass  ComSetWindow;
        private GateWay.Window.WindowClass GateWayWindow;
        //------------------------------
		//初期化
		//------------------------------
		public ComSetClass()
		{
			// Both forms are built once here and reused on every PopUp, so values left in their
			// controls persist between openings.
			ComSetWindow = new ComSetWindow.WindowClass();
			GateWayWindow = new GateWay.Window.WindowClass();
		}

		//------------------------------
		//処理
		//------------------------------
		public void PopUp()
		{
            if( InitSetFunction.INITSET.Exp.GateWay.Data == InitSetFunction.GATEWAY_FUNCTION.OFF ){
                if( ComSetWindow.PopUp() == DialogResult.OK )
                {
                    MainCntFunction.MAINCNT.Reset();
                }
			}
            else{
                if( GateWayWindow.PopUp() == DialogResult.OK )
                {
                    MainCntFunction.MAINCNT.Reset();
                }
            }
        }

		//------------------------------
		//処理
		//------------------------------
		public void Reset()
		{
			GateWayWindow.Reset();
		}
	}
}
