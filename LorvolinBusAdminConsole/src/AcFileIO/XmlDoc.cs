/*
 * Wraps one XmlDocument together with the path it was loaded from. Load must succeed before Save
 * or SetText can write anything. GetText and SetText treat the name as an XPath under the root
 * element, and SetText writes the whole file back after every change.
 */
using System;
using System.IO;
using System.Xml;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
	/// <summary>
	///     設定用 XML ファイル。ルート要素の直下の要素を名前 (XPath) で読み書きします。
	/// </summary>
	public class XmlDoc
	{
		#region インスタンス変数
		private XmlDocument m_doc = new XmlDocument();
		private string m_strFileName = string.Empty;
		#endregion

		/// <summary>ファイルを読み込みます。</summary>
		/// <returns>true:成功 false:ファイルが無いか XML でない</returns>
		public bool Load(string strFileName)
		{
			try
			{
				// Parsing into a new document first means a failed load keeps the previous
				// document and path.
				XmlDocument doc = new XmlDocument();
				doc.Load(strFileName);
				m_doc = doc;
				m_strFileName = strFileName;
				return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (XmlException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}

		/// <summary>読み込んだファイルに書き戻します。</summary>
		public bool Save()
		{
			// Without a successful Load there is no path, so nothing is written.
			if (string.IsNullOrEmpty(m_strFileName))
				return false;
			try
			{
				m_doc.Save(m_strFileName);
				return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}

		/// <summary>XPath に合う最初のノードを返します。無ければ null。</summary>
		public XmlNode SelectSingleNode(string strXPath)
		{
			return m_doc.SelectSingleNode(strXPath);
		}

		/// <summary>この文書の要素を作成します（挿入は呼び出し側）。</summary>
		public XmlElement CreateElement(string strName)
		{
			return m_doc.CreateElement(strName);
		}

		/// <summary>ルート直下の要素のテキストを取得します。</summary>
		/// <returns>true:取得した false:要素が無い</returns>
		public bool GetText(string strName, ref string strValue)
		{
			XmlNode node = (null == m_doc.DocumentElement) ? null : m_doc.DocumentElement.SelectSingleNode(strName);
			if (null == node)
				return false;
			strValue = node.InnerText;
			return true;
		}

		/// <summary>ルート直下の要素にテキストを設定し、ファイルに保存します。要素が無ければ作成します。</summary>
		/// <returns>true:保存した false:失敗</returns>
		public bool SetText(string strName, string strValue)
		{
			XmlElement root = m_doc.DocumentElement;
			if (null == root)
				return false;
			XmlNode node = root.SelectSingleNode(strName);
			if (null == node)
				node = root.AppendChild(m_doc.CreateElement(strName));
			node.InnerText = strValue;
			// The new value stays in memory even when saving fails and false is returned.
			return Save();
		}
	}
}
