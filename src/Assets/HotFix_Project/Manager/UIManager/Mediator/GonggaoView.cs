/*
 * Notice board: on show it takes the RequestNotice in args[0], keeps the notices whose language
 * matches the stored setting and builds an accordion list of titles. Clicking a closed title
 * removes any open content row, closes every title and inserts one content row right below the
 * clicked title. The first title opens by itself after each rebuild.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;

public class GonggaoView : BaseUiView
{
	private Login.UI_Gonggao m_main;

	public override void OnCreate()
	{
		m_main = ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMaskFullScreen") as Login.UI_Gonggao;
	}

	public override void OnShow()
	{
		base.OnShow();

		EnsreDownloaded();
		RequestNotice request;
		// Without args, or with a null request, the list keeps its previous items.
		if (args.Length > 0)
		{
			request = (RequestNotice)args[0];
			if (request != null)
			{
				ResponseNotice response = request.response as ResponseNotice;
				List<MsgTitle> msgTitleList = new List<MsgTitle>();
				// Matching is a case-insensitive substring test: the setting cn keeps languages
				// containing cn, any other setting keeps those containing en.
				if (LanguageUtil.ReadLanguage() == "cn")
				{
					foreach (var item in response.noticesList)
					{
						if (item.language.ToLower().Contains("cn"))
						{
							msgTitleList.Add(item);
						}
					}
				}
				else
				{
					foreach (var item in response.noticesList)
					{
						if (item.language.ToLower().Contains("en"))
						{
							msgTitleList.Add(item);
						}
					}
				}
				updateEmailList(msgTitleList);
			}
		}
	}

	public override void OnShown()
	{
        base.OnShown();
	}

    /// <summary>
    /// Rebuilds the list from scratch with one closed title per notice; each click handler captures
    /// its own label.
    /// </summary>
    void updateEmailList(List<MsgTitle> emailList)
    {
        m_main.m_list.RemoveChildren();
        for (int i = 0; i < emailList.Count; i++)
        {
            var email = emailList[i];
            Login.UI_Label_GonggaoTitle label = m_main.m_list.AddItem() as Login.UI_Label_GonggaoTitle;
            label.m_ctrl_state.selectedIndex = 0;
            label.m_text_title.text = email.title;
            label.m_text_date.text = email.date;
            label.opened = false;
            label.m_controller.selectedIndex = 1;
            label.onClick.Add(() =>
            {
                OnLabelClicked(label);
            });
        }
		if (emailList.Count > 0)
		{
			Login.UI_Label_GonggaoTitle label = m_main.m_list.GetChildAt(0) as Login.UI_Label_GonggaoTitle;
			OnLabelClicked(label);
		}
    }

    void OnLabelClicked(Login.UI_Label_GonggaoTitle label)
    {
        if (label.opened)
        {
            label.opened = false;
            label.m_controller.selectedIndex = 1;
        }
        else
        {
            // Walks backward so removing a content row does not shift rows not yet visited;
            // afterwards only titles remain.
            for (int i = m_main.m_list.numChildren - 1; i >= 0; i--)
            {
                if (m_main.m_list.GetChildAt(i) is Login.UI_Label_GonggaoContent)
                    m_main.m_list.RemoveChildToPoolAt(i);
            }
            for (int i = 0; i < m_main.m_list.numChildren; i++)
            {
                var item = m_main.m_list.GetChildAt(i) as Login.UI_Label_GonggaoTitle;
                item.opened = false;
                item.m_controller.selectedIndex = 1;
            }
            label.opened = true;
            label.m_controller.selectedIndex = 2;
           
            // Read after content rows are gone, so index is the title's position among titles;
            // e.g. with three titles, opening the third gives index 2 and its content goes to 3.
            int index = m_main.m_list.GetChildIndex(label);

            // AddItemFromPool appends at the end, so the row is then moved just below its title;
            // its text is looked up by that title position.
            var content = m_main.m_list.AddItemFromPool() as Login.UI_Label_GonggaoContent;
            content.m_ctrl_state.selectedIndex = 1;
            content.m_text_content.text = GetEmailList()[index].content;
            m_main.m_list.SetChildIndex(content, index + 1);
        }
    }
}
