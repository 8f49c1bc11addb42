/*
 * Rotates text tips from an AdverImgList through a text block on a background thread, and a click
 * opens the shown tip's URI. Init starts the thread, which waits ten seconds, then shows each item
 * for its CloseSpan and may leave a blank gap of NextSpan. Every UI write goes through the
 * application dispatcher and is held back while the mouse is over the given border. Shutdown
 * aborts the thread and clears the list and the text block.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading;
using elreTra;

namespace ixdaDex.View{
    public partial class TextAdver:UserControl{
        private Border border;
        private AdverImgList imgs;
        private Thread myThread;

        public TextAdver(Border border,AdverImgList imgSource){
            InitializeComponent();
            this.border=border;
            imgs=imgSource;
        }

        internal void Init(){
            TB_TipText.MouseDown+=TB_TipText_MouseDown;
            myThread=new Thread(new ParameterizedThreadStart(tIMER_Tick));
            myThread.IsBackground=true;
            myThread.Start();
        }

        private void TB_TipText_MouseDown(object sender,MouseButtonEventArgs e){
            if(TB_TipText.Tag!=null){
                ExtendedFun.OpenUri(TB_TipText.Tag.ToString());
            }
        }

        private void tIMER_Tick(object sender){
            try{
                Thread.Sleep(1000*10);
                startShow(imgs.GetNext(null));
            }
            catch(System.Threading.ThreadAbortException){

            }
        }

        private void startShow(elreTra.AdverImgItem item){
            try{
                while(item!=null){
                    update(item.TipText,item.FileUri);
                    // A negative CloseSpan leaves this tip on screen and ends the rotation.
                    if(item.CloseSpan<0){
                        return;
                    }
                    Thread.Sleep(item.CloseSpan);
                    // A NextSpan of zero moves on without blanking the text.
                    if(item.NextSpan==0){
                        // Each entry advances the loop to the next one.
                        item=imgs.GetNext(item);
                    }
                    else{
                        update(null,null);
                        // The text is blanked first; a negative NextSpan then ends the rotation,
                        // and a positive one waits before the next tip.
                        if(item.NextSpan<0){
                            return;
                        }
                        Thread.Sleep(item.NextSpan);
                        item=imgs.GetNext(item);
                    }
                }
            }
            catch(Exception exp){
                exp.ToString();
            }
        }

        private void update(string text,string uri){
            // IsMouseOver must be read on the UI thread, so it is fetched through Invoke and
            // polled every ten seconds, keeping a tip under the pointer from being replaced.
            while((bool)Application.Current.Dispatcher.Invoke(new Func<bool>(delegate(){return border.IsMouseOver;}))){
                Thread.Sleep(10*1000);
            }
            Application.Current.Dispatcher.Invoke(new Action(delegate(){
                TB_TipText.Text=text;
                TB_TipText.Tag=uri;
                // The hand cursor appears only when the tip has a URI.
                TB_TipText.Cursor=string.IsNullOrEmpty(uri)?null:System.Windows.Input.Cursors.Hand;
            }));
            return;
        }

        internal void Shutdown(){
            try{
                if(myThread!=null){
                    // The ThreadAbortException this raises on the worker is caught by the handlers
                    // in tIMER_Tick and startShow.
                    myThread.Abort();
                }
            }
            catch(Exception){

            }
            finally{
                imgs.Clear();
                TB_TipText.Text=string.Empty;
                TB_TipText.Tag=string.Empty;
                TB_TipText.Cursor=null;

                GC.ReRegisterForFinalize(this);
            }
        }
    }
}
