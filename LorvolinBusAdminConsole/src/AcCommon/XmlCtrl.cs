/*
 * Reads and writes string values in one XML settings file. Load must succeed first; after that,
 * the getters read from the in-memory document, and SetXmlText changes it and saves the whole file
 * back.
 */
using System;
using System.IO;
using System.Xml;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     設定 XML ファイルの値を読み書きします。値はルート要素の下の要素の文字列です。
	/// </summary>
	public class XmlCtrl
	{
		#region インスタンス変数
		private XmlDocument m_doc;
		private string m_strFileName;
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     XML ファイルを読み込みます。
		/// </summary>
		/// <returns>true:成功, false:失敗</returns>
		public bool Load(string strFileName)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs and entities are not fetched while loading.
				doc.XmlResolver = null;
				doc.Load(strFileName);
				if (doc.DocumentElement == null)
					return false;
				// The document and file name change only after a successful load, so a failed Load
				// keeps the previously loaded file.
				m_doc = doc;
				m_strFileName = strFileName;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		///     名前の要素（文書中の最初のもの）の値を取得します。
		/// </summary>
		/// <returns>true:取得できた, false:要素が無い</returns>
		public bool GetXmlText(string strName, ref string strValue)
		{
			if (m_doc == null)
				return false;
			// Matches elements at any depth below the root, not only direct children.
			XmlNodeList nodes = m_doc.DocumentElement.GetElementsByTagName(strName);
			if (nodes.Count == 0)
				return false;
			strValue = nodes[0].InnerText;
			return true;
		}

		/// <summary>
		///     ルートからのパス（"A/B"）の要素の値を取得します。
		/// </summary>
		/// <returns>true:取得できた, false:要素が無い</returns>
		public bool GetXmlText2(string strPath, ref string strValue)
		{
			if (m_doc == null)
				return false;
			// The path is an XPath expression evaluated relative to the root element.
			XmlNode node = m_doc.DocumentElement.SelectSingleNode(strPath);
			if (node == null)
				return false;
			strValue = node.InnerText;
			return true;
		}

		/// <summary>
		///     ルートからのパスの要素に値を設定し、ファイルへ保存します。要素が無い時は作成します。
		/// </summary>
		/// <returns>true:成功, false:失敗</returns>
		public bool SetXmlText(string strPath, string strValue)
		{
			if (m_doc == null)
				return false;
			XmlNode node = m_doc.DocumentElement;
			foreach (string name in strPath.Split('/'))
			{
				XmlNode child = node.SelectSingleNode(name);
				// Each missing segment is appended as a new element. For example, "A/B" on an
				// empty root creates A and then B inside it.
				if (child == null)
					child = node.AppendChild(m_doc.CreateElement(name));
				node = child;
			}
			node.InnerText = strValue;
			try
			{
				// If saving fails, the in-memory value has already changed and stays changed.
				m_doc.Save(m_strFileName);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
		#endregion
	}
}
