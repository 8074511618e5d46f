/*
 * Provides shared dialogs for the tool's screens; the open or save file picker is shown modally
 * and writes the chosen path back through a ref parameter.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.FirmVerUp
{
    /// <summary>
    /// メインフォーム（アプリケーション共通のダイアログを提供する）
    /// </summary>
    public class MainForm : CmnForm
    {
        /// <summary>
        /// ファイル選択ダイアログを表示する
        /// </summary>
        /// <param name="save">true:保存ダイアログ, false:開くダイアログ</param>
        /// <param name="extFilterWordId">ファイルの種類（フィルタ）の文言番号</param>
        /// <param name="path">初期表示のパス。OK の時は選択したパス</param>
        /// <returns>ダイアログの結果</returns>
        public DialogResult ShowFileSelectDialog(bool save, int extFilterWordId, ref string path)
        {
            // The using block disposes of whichever dialog was created, including after ShowDialog
            // returns.
            using (FileDialog dialog = save ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
            {
                dialog.Filter = GetWord(extFilterWordId);
                if (!string.IsNullOrEmpty(path))
                {
                    // For a path such as C:\fw\cam.bin the dialog opens in C:\fw with cam.bin
                    // filled in. A directory that no longer exists is skipped, but the file name
                    // is still filled in.
                    string dir = Path.GetDirectoryName(path);
                    if (Directory.Exists(dir))
                    {
                        dialog.InitialDirectory = dir;
                    }
                    dialog.FileName = Path.GetFileName(path);
                }

                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // path is left unchanged when the dialog is cancelled.
                    path = dialog.FileName;
                }
                return result;
            }
        }
    }
}
