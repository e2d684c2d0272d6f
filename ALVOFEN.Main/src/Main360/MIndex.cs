/*
 * A dashboard user control: a grid of display controls supplied by a plugin on the left, and a
 * right-hand panel that switches between a recent-messages list and a chat user list. OnLoad does
 * all the wiring. It fills the grid, sets up the two tabs and the search box, subscribes to
 * RecentMessageProvider events and creates the ChatHandle over chatListBox. Search text filters
 * the chat list's sub-items into grouped results, shown in a query panel laid over the chat list.
 * ucMessageList.RunningID is shared by refresh calls so that a stale refresh does not push its
 * list to the screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base;
using ALVOFEN.Main.Main;
using ALVOFEN.Main.Bll;
using ALVOFEN.Utility;
using ALVOFEN.Main.Properties;
using ALVOFEN.Main.MainComm;
using ALVOFEN.Main.Common;
using ALVOFEN.Base.Entity;
using ALVOFEN.Main.MainEx;
using ALVOFEN.Base.UC;
using System.Drawing;

namespace ALVOFEN.Main.Main360
{
	/// <summary>
	///  数据中心标准布局
	///  </summary>
	public class MIndex : UserControlBase
	{
		#region  变量
		/// <summary>
		/// Set only in OnLoad, so the ChatHandle property returns null until the control has
		/// loaded.
		/// </summary>
		ChatHandle _ChatHandle = null;
		/// <summary>
		/// Created on the first non-empty search and then reused; clearing the search hides it
		/// rather than removing it.
		/// </summary>
		UCQueryListResult _UcQuery;

		private System.ComponentModel.IContainer components = null;
		private TableLayoutPanelEx tblMain;
		private BorderPanel plNewsHistory;
		private Panel plChat;
		private ChatListBox chatListBox;
		private UCSearchChat ucSearch;
		private UCMessageList ucMessageList;
		private UCMessageTab ucMessageTab;
		private SkinButtonEx btnHistory;
		#endregion

		#region 属性
		/// <summary>
		/// 聊天控件控制器
		/// </summary>
		[Description("聊天控件控制器")]
		public ChatHandle ChatHandle
		{
			get { return _ChatHandle; }
		}
		#endregion


		#region 事件
		/// <summary>
		/// 构造
		/// </summary>
		public MIndex()
		{
			InitializeComponent();
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Opens the menu registered under this fixed ID.
			this.btnHistory.Click += new EventHandler((object sender1, EventArgs e1) =>
				{
					GMenuManage.Singleton.OpenMenu("10099002");
				});
			InitPage();
			// Starts on tab "0", which places the message list in view and moves plChat out of
			// sight.
			ChangeMessageType("0");

			//搜索框，通过条件搜索
			this.ucSearch.QueryEvent += new UCSearchChat.QueryHandler((string data) =>
			{
				var list = GetSerarchData(data);

				// An empty string would match every name through Contains, so an empty search
				// hides the query panel instead of showing every user.
				if (data == string.Empty)
				{
					if (_UcQuery != null)
					{
						_UcQuery.Visible = false;
					}
				}
				else
				{
					CreateOrSet(list);
				}
			});


			// The IDs "0" and "1" are the values ChangeMessageType tests; any ID other than "0"
			// shows the chat view.
			this.ucMessageTab.Init(new List<UCMessageTab.BingData>() 
			{ 
				new UCMessageTab.BingData()
				{ 
					ID = "0", 
					Text = "最新消息",
					IsShowRedPoint=false
				},
				new UCMessageTab.BingData()
				{
					ID="1",
					Text="聊天用户",
					IsShowRedPoint=false
				}
			});
			this.ucMessageTab.MessageClickEvent += new ALVOFEN.Main.MainEx.UCMessageTab.MessageClickEventHandler((ALVOFEN.Main.MainEx.UCMessageTab.BingData data) =>
				{
					// Clears the clicked tab's red dot before switching views.
					this.ucMessageTab.ShowRedPoint(data.ID, false);
					this.ChangeMessageType(data.ID);
				});


			this.ucMessageList.MessageClickEvent += new UCMessageList.MessageClickEventHandler((ALVOFEN.Base.Entity.RecentMessage msg) =>
				{
					NewsBoxProvider.Singleton.RemoveMessage(msg, true);
				});
			RecentMessageProvider.Singleton.InitMessageEvent += new RecentMessageProvider.InitMessageHandler(() =>
				{
					this.RefreshCenterNews();
				});
			// Only an Add lights the red dot on the "0" tab; every refresh type reloads the list.
			RecentMessageProvider.Singleton.RefreshMessageEvent += new RecentMessageProvider.RefreshMessageHandler((RecentMessageProvider.RefreshMessageType refreshMessageType) =>
				{
					if (refreshMessageType == RecentMessageProvider.RefreshMessageType.Add)
					{
						GControlHelper.BeginInvokeMethod(this, () =>
						{
							this.ucMessageTab.ShowRedPoint("0", true);
						});
					}
					this.RefreshCenterNews();
				});

			// Once this runs, the ChatHandle property is no longer null.
			_ChatHandle = new ChatHandle(this.chatListBox);
			_ChatHandle.Init();
			this.RefreshCenterNews();
		}

		/// <summary>
		/// 初始化页面
		/// </summary>
		private void InitPage()
		{
			// The "as" cast yields null if the plugin returns anything other than a List<Control>,
			// and then nothing is added.
			List<Control> controls = MyPluginsManage.Singleton.SendMessage("1008", EnumSendMsgToPluginType.GetDisplayControls, null) as List<Control>;
			if (controls == null) return;
			// Indices 0-2 fill row 0 and 3-5 fill row 1, in columns 0-2. Every index of 6 or more
			// goes to cell (2,2), in the third row, which is 20 px high. Column 3 is held by
			// plNewsHistory.
			for (int i = 0; i < controls.Count; i++)
			{
				Control control = controls[i];
				control.Dock = DockStyle.Fill;
				control.Margin = new Padding(3);
				if (i == 0)
				{
					tblMain.Controls.Add(control, 0, 0);
				}
				else if (i == 1)
				{
					tblMain.Controls.Add(control, 1, 0);
				}
				else if (i == 2)
				{
					tblMain.Controls.Add(control, 2, 0);
				}
				else if (i == 3)
				{
					tblMain.Controls.Add(control, 0, 1);
				}
				else if (i == 4)
				{
					tblMain.Controls.Add(control, 1, 1);
				}
				else if (i == 5)
				{
					tblMain.Controls.Add(control, 2, 1);
				}
				else
				{
					tblMain.Controls.Add(control, 2, 2);
				}
			}
		}
		/// <summary>
		/// 中间消息刷新
		/// </summary>
		private List<ALVOFEN.Base.Entity.RecentMessage> RefreshCenterNews()
		{
			// The ID is bumped and then captured. If another refresh bumps it while GetList runs,
			// for example this call gets 5 and a later one gets 6, this call sees 6≠5 and skips
			// the UI update.
			ucMessageList.RunningID++;
			int runningID = ucMessageList.RunningID;

			var list = RecentMessageProvider.Singleton.GetList();

			if (runningID != ucMessageList.RunningID)
			{
				return list;
			}
			// The list is handed to the UI through a deferred call, and it is returned whether or
			// not it was shown.
			GControlHelper.BeginInvokeMethod(this, () =>
				{ ucMessageList.Init(list, runningID); }
			);
			return list;
		}
		/// <summary>
		/// 切换界面 0 最新消息 1 聊天用户
		/// </summary>
		/// <param name="typeid"></param>
		[Description("切换界面 0 最新消息 1 聊天用户")]
		private void ChangeMessageType(string typeid)
		{
			// With plNewsHistory 244 px wide, tab "0" puts ucMessageList at x=1, 242 px wide, and
			// plChat at x=245, past the panel's edge, so it is hidden. The other tab swaps the
			// two. The 30 px taken off the height leaves room for the 30 px tab strip.
			if (typeid == "0")
			{
				this.ucMessageList.Location = new Point(1, 30);
				this.ucMessageList.Size = new Size(this.plNewsHistory.Width - 2, this.plNewsHistory.Height - 30);
				this.plChat.Location = new Point(1 + this.plNewsHistory.Width, 31);
				this.plChat.Size = new Size(this.plNewsHistory.Width - 2, this.plNewsHistory.Height - 30);
			}
			else
			{
				this.ucMessageList.Location = new Point(1 + this.plNewsHistory.Width, 30);
				this.ucMessageList.Size = new Size(this.plNewsHistory.Width - 2, this.plNewsHistory.Height - 30);
				this.plChat.Location = new Point(1, 32);
				this.plChat.Size = new Size(this.plNewsHistory.Width - 2, this.plNewsHistory.Height - 33);
				this.plChat.BackColor = Color.White;
			}

		}

		/// <summary>
		/// 刷新报表数据
		/// </summary>
		[Description("刷新报表数据")]
		public void RefreshReport()
		{
			// Only buttons named "btnRefresh" that are direct children of each grid cell's control
			// are clicked; buttons nested deeper are not found.
			foreach (Control control in this.tblMain.Controls)
			{
				foreach (Control control1 in control.Controls)
				{
					if (control1 is System.Windows.Forms.Button && control1.Name == "btnRefresh")
					{
						(control1 as System.Windows.Forms.Button).PerformClick();
					}
				}
			}
		}
		#endregion
		#region 按条件搜索

		/// <summary>
		/// 获取查询数据
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private List<UCQueryListResult.QueryResult> GetSerarchData(string data)
		{
			// A top-level item becomes a group only when it has sub-items and an OnlineUserInfo
			// entity. The group is added on its first matching sub-item, so groups with no matches
			// are left out. Matching is a case-insensitive substring test on DisplayName.
			List<UCQueryListResult.QueryResult> rltList = new List<UCQueryListResult.QueryResult>();
			foreach (ChatListItem item in this.chatListBox.Items)
			{
				if (item.SubItems.Count == 0) continue;
				var useritem = item.EntiyData as ALVOFEN.Base.Entity.OnlineUserInfo;
				if (useritem != null)
				{
					bool isExistsData = false;
					UCQueryListResult.QueryResult groupquery = new UCQueryListResult.QueryResult()
					{
						GroupName = useritem.DisplayName,
						ListUser = new List<UCQueryListResult.QueryResult>(),
						OnlineUserInfo = item.EntiyData,
					};
					foreach (ChatListSubItem subitem in item.SubItems)
					{
						var suseritem = subitem.EntiyData as ALVOFEN.Base.Entity.OnlineUserInfo;
						if (suseritem != null)
						{
							if (subitem.DisplayName.ToLower().Contains(data.ToLower()))
							{
								if (!isExistsData)
								{
									rltList.Add(groupquery);
									isExistsData = true;
								}
								Image img = null;
								if (subitem.HeadImage != null)
								{
									img = ImageUtil.CopyImage(subitem.HeadImage);
								}
								// The result's NicName takes the sub-item's DisplayName, and its
								// DisplayName takes PersonalMsg.
								groupquery.ListUser.Add(
									new UCQueryListResult.QueryResult()
									{
										NicName = subitem.DisplayName,
										DisplayName = subitem.PersonalMsg,
										ListUser = new List<UCQueryListResult.QueryResult>(),
										DisplayImage = img,
										OnlineUserInfo = subitem.EntiyData
									}
									);
							}
						}
					}
				}
			}
			return rltList;
		}
		/// <summary>
		/// 创建或设置右侧查询面板
		/// </summary>
		/// <param name="listdata"></param>
		private void CreateOrSet(List<UCQueryListResult.QueryResult> listdata)
		{
			// The click handler is attached inside this null check, so it is subscribed only once.
			if (_UcQuery == null)
			{
				_UcQuery = new UCQueryListResult();
				_UcQuery.SubItemClickEvent += new UCQueryListResult.SubItemClickHandle((UCQueryListResult.QueryResult entity) =>
				{
					var onlineuser = entity.OnlineUserInfo as ALVOFEN.Base.Entity.OnlineUserInfo;
					if (onlineuser == null) return;
					// Users whose ParentID is "0" open the plugin's main window; others are passed
					// to the plugin as an OnlineUserClick message. If no plugin matches, or it has
					// no handler, the click is ignored.
					if (onlineuser.ParentID == 0.ToString())
					{
						MyPlugins plugins = MyPluginsManage.Singleton.ListPlugins.Find(m => m.PluginInfo.PluginsID == onlineuser.PluginID);
						if (plugins != null)
						{
							if (plugins.Hander != null)
							{
								plugins.Hander.OpenWindow(LocationType.Main.ToString());
							}
						}
					}
					else
					{
						MyPlugins plugins = MyPluginsManage.Singleton.ListPlugins.Find(m => m.PluginInfo.PluginsID == onlineuser.PluginID);
						if (plugins != null)
						{
							if (plugins.Hander != null)
							{
								plugins.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.OnlineUserClick.ToString(), onlineuser);
							}
						}
					}
				});
			}
			// Added to plChat only once, however many searches are run.
			if (!plChat.Controls.Contains(_UcQuery))
			{
				plChat.Controls.Add(_UcQuery);
			}
			_UcQuery.BackColor = Color.White;
			_UcQuery.Dock = DockStyle.None;
			_UcQuery.InitData(listdata);
			_UcQuery.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
			_UcQuery.Size = new Size(plChat.Width, plChat.Height - 30);
			// The top offset of 33 keeps the search box (y=3, 31 px high) visible above the
			// results.
			_UcQuery.Location = new Point(0, 33);
			if (!_UcQuery.Visible)
			{
				_UcQuery.Visible = true;
			}
			// Brought to the front so the results cover chatListBox.
			_UcQuery.BringToFront();
		}
		#endregion

		#region 组件设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid has four columns (250 px, 50 %, 50 %, 250 px) and three rows, the last 20 px
		/// high. plNewsHistory sits in column 3 and spans rows 0-1.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MIndex));
			this.tblMain = new TableLayoutPanelEx();
			this.plNewsHistory = new BorderPanel();
			this.btnHistory = new SkinButtonEx();
			this.ucMessageTab = new UCMessageTab();
			this.plChat = new Panel();
			this.ucSearch = new UCSearchChat();
			this.chatListBox = new ChatListBox();
			this.ucMessageList = new UCMessageList();
			this.tblMain.SuspendLayout();
			this.plNewsHistory.SuspendLayout();
			this.plChat.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			this.tblMain.BackColor = Color.FromArgb(230, 230, 230);
			this.tblMain.ColumnCount = 4;
			this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
			this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
			this.tblMain.Controls.Add(this.plNewsHistory, 3, 0);
			this.tblMain.Dock = DockStyle.Fill;
			this.tblMain.Location = new Point(0, 0);
			this.tblMain.Margin = new Padding(0);
			this.tblMain.Name = "tblMain";
			this.tblMain.RowCount = 2;
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tblMain.Size = new Size(1004, 446);
			this.tblMain.TabIndex = 0;
			// 
			// plNewsHistory
			// 
			this.plNewsHistory.BackColor = Color.White;
			this.plNewsHistory.BackgroundImage = ((Image)(resources.GetObject("plNewsHistory.BackgroundImage")));
			this.plNewsHistory.BackgroundImageLayout = ImageLayout.None;
			this.plNewsHistory.Controls.Add(this.btnHistory);
			this.plNewsHistory.Controls.Add(this.ucMessageTab);
			this.plNewsHistory.Controls.Add(this.plChat);
			this.plNewsHistory.Controls.Add(this.ucMessageList);
			this.plNewsHistory.Dock = DockStyle.Fill;
			this.plNewsHistory.IsShowBorder = true;
			this.plNewsHistory.Location = new Point(757, 3);
			this.plNewsHistory.Name = "plNewsHistory";
			this.tblMain.SetRowSpan(this.plNewsHistory, 2);
			this.plNewsHistory.Size = new Size(244, 440);
			this.plNewsHistory.TabIndex = 163;
			// 
			// btnHistory
			// 
			this.btnHistory.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnHistory.BackColor = Color.Transparent;
			this.btnHistory.BackRectangle = new Rectangle(10, 10, 10, 10);
			this.btnHistory.BaseColor = Color.FromArgb(230, 230, 230);
			this.btnHistory.ControlState = ALVOFEN.WinControl.ControlState.Normal;
			this.btnHistory.Create = false;
			this.btnHistory.DownBack = ((Image)(resources.GetObject("btnHistory.DownBack")));
			this.btnHistory.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
			this.btnHistory.ForeColor = SystemColors.ControlText;
			this.btnHistory.ImageWidth = 18;
			this.btnHistory.Location = new Point(220, 6);
			this.btnHistory.MouseBack = ((Image)(resources.GetObject("btnHistory.MouseBack")));
			this.btnHistory.Name = "btnHistory";
			this.btnHistory.NormlBack = ((Image)(resources.GetObject("btnHistory.NormlBack")));
			this.btnHistory.Palace = false;
			this.btnHistory.Radius = 4;
			this.btnHistory.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
			this.btnHistory.Size = new Size(18, 19);
			this.btnHistory.TabIndex = 5;
			this.btnHistory.ToolTipText = "消息管理器";
			this.btnHistory.UseVisualStyleBackColor = false;
			// 
			// ucMessageTab
			// 
			this.ucMessageTab.BackColor = Color.Transparent;
			this.ucMessageTab.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.ucMessageTab.IsDoubleBuffer = false;
			this.ucMessageTab.ItemMouseon = null;
			this.ucMessageTab.ItemSelected = null;
			this.ucMessageTab.LanguageID = null;
			this.ucMessageTab.Location = new Point(3, 2);
			this.ucMessageTab.Name = "ucMessageTab";
			this.ucMessageTab.Size = new Size(240, 30);
			this.ucMessageTab.SkinID = null;
			this.ucMessageTab.TabIndex = 3;
			// 
			// plChat
			// 
			this.plChat.Controls.Add(this.ucSearch);
			this.plChat.Controls.Add(this.chatListBox);
			this.plChat.Location = new Point(2, 34);
			this.plChat.Margin = new Padding(0);
			this.plChat.Name = "plChat";
			this.plChat.Size = new Size(240, 403);
			this.plChat.TabIndex = 2;
			// 
			// ucSearch
			// 
			this.ucSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.ucSearch.BackColor = Color.FromArgb(210, 210, 210);
			this.ucSearch.Location = new Point(3, 3);
			this.ucSearch.Name = "ucSearch";
			this.ucSearch.Size = new Size(234, 31);
			this.ucSearch.TabIndex = 1;
			// 
			// chatListBox
			// 
			this.chatListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.chatListBox.BackColor = Color.FromArgb(50, 255, 255, 255);
			this.chatListBox.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.chatListBox.ForeColor = Color.Black;
			this.chatListBox.Location = new Point(1, 35);
			this.chatListBox.Name = "chatListBox";
			this.chatListBox.Size = new Size(238, 365);
			this.chatListBox.TabIndex = 0;
			this.chatListBox.Text = "chatListBox1";
			// 
			// ucMessageList
			// 
			this.ucMessageList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.ucMessageList.BackColor = Color.FromArgb(50, 255, 255, 255);
			this.ucMessageList.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.ucMessageList.ForeColor = Color.Black;
			this.ucMessageList.ItemSelected = null;
			this.ucMessageList.Location = new Point(2, 33);
			this.ucMessageList.Margin = new Padding(0);
			this.ucMessageList.Name = "ucMessageList";
			this.ucMessageList.RunningID = 0;
			this.ucMessageList.Size = new Size(240, 403);
			this.ucMessageList.TabIndex = 1;
			// 
			// MIndex
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tblMain);
			this.Name = "MIndex";
			this.Size = new Size(1004, 446);
			this.tblMain.ResumeLayout(false);
			this.plNewsHistory.ResumeLayout(false);
			this.plChat.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
