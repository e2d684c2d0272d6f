/*
 * Shows four linked drop-downs for province, city, district and business area, each filled by
 * ParamServer.GetChildArea with the parent's ID, where ID 0 returns the province list. Service
 * calls run on thread-pool threads, and InvokeMethod applies their results to the combo boxes.
 * Each list gets a placeholder entry with AreaID 0 at index 0. Choosing an entry in one box
 * reloads the box below it on its placeholder, which in turn resets the boxes further down.
 * InitValue fills all four levels in order with given IDs, and the Get*Value methods read the
 * current choices back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Main.User.WebService;
using ALVOFEN.Main.User.ParamService;
using ALVOFEN.Utility;
using System.Threading;

namespace ALVOFEN.Main.User.UC
{
    /// <summary>
    /// 省、市、区、商圈 联动组件
    /// </summary>
    public class UCZone : Base.UserControlBase
    {
        /// <summary>
        /// Serializes InitValue runs only; the loads started by selection changes never take this
        /// lock.
        /// </summary>
        object _lockobj = new object();

        public UCZone()
        {
            InitializeComponent();

        }

        /// <summary>
        /// 初始化地区
        /// </summary>
        /// <param name="proID">省ID值</param>
        /// <param name="cityID">市ID值</param>
        /// <param name="distID">区ID值</param>
        /// <param name="zoneID">商圈ID值</param>
        public void InitValue(int proID, int cityID, int distID, int zoneID)
        {
            // The whole fill is queued, so this method returns before the boxes are populated.
            ThreadPool.QueueUserWorkItem(delegate
            {
                lock(_lockobj)
                {
                    //去掉级连控件的选择改变时间
                    Province.SelectedIndexChanged -= new EventHandler(Province_SelectedIndexChanged);
                    City.SelectedIndexChanged -= new EventHandler(City_SelectedIndexChanged);
                    District.SelectedIndexChanged -= new EventHandler(District_SelectedIndexChanged);

                    // The handlers are detached here so that setting SelectedValue on each level
                    // does not queue a reload that would put the child box back on ID 0.
                    SetProvince(proID);
                    // Parent levels go first because each Set* drops its result unless the parent
                    // box already shows the given parent ID; for example, SetCity(11, 1101) fills
                    // City only once Province shows 11.
                    SetCity(proID, cityID);
                    SetDist(cityID, distID);
                    SetZone(distID, zoneID);   

                    //追回事件
                    Province.SelectedIndexChanged += new EventHandler(Province_SelectedIndexChanged);
                    // Reattached only after all four Set* calls have returned.
                    City.SelectedIndexChanged += new EventHandler(City_SelectedIndexChanged);
                    District.SelectedIndexChanged += new EventHandler(District_SelectedIndexChanged);
                }
            });
            
        }

        /// <summary>
        /// 获取省级别信息
        /// </summary>
        public Area GetProvinceValue()
        {
            // An empty box or the placeholder (ID 0) gives a new Area with ID 0 and an empty name,
            // never null.
            if (Province.SelectedItem == null || Province.SelectedValue.TryStr()=="0")
                return new Area { AreaID = 0, AreaName = string.Empty };

            var area = Province.SelectedItem as Area;
            // The name is edited on the bound item itself, so the stripped text also stays in the
            // list behind the combo box.
            area.AreaName = area.AreaName.Replace("请选择省", "");
            return area;
        }
        /// <summary>
        /// 获取市级别信息
        /// </summary>
        public Area GetCityValue()
        {
            // Same rule as the province level: no choice gives ID 0.
            if (City.SelectedItem == null || City.SelectedValue.TryStr()=="0")
                return new Area { AreaID = 0, AreaName = string.Empty };
            var area = City.SelectedItem as Area;
            area.AreaName = area.AreaName.Replace("请选择市", "");
            return area;
        }
        /// <summary>
        /// 获取区级别信息
        /// </summary>
        public Area GetDistValue()
        {
            // Same rule as the province level: no choice gives ID 0.
            if (District.SelectedItem == null || District.SelectedValue.TryStr()=="0")
                return new Area { AreaID = 0, AreaName = string.Empty };
            var area = District.SelectedItem as Area;
            area.AreaName = area.AreaName.Replace("请选择区", "");
            return area;
        }
        /// <summary>
        /// 获取商圈级别信息
        /// </summary>
        public Area GetZoneValue()
        {
            // Same rule as the province level: no choice gives ID 0.
            if (Zone.SelectedItem == null || Zone.SelectedValue.TryStr() == "0")
                return new Area { AreaID = 0, AreaName = string.Empty };
            var area = Zone.SelectedItem as Area;
            area.AreaName = area.AreaName.Replace("请选择商圈", "");
            return area;
        }

        //Winfrom控件配置
        #region

        //省
        void Province_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value is read here on the UI thread and captured, so the worker uses the choice
            // as it stood when the event fired.
            int seletedvalue = Province.SelectedValue.TryInt();

            ThreadPool.QueueUserWorkItem(delegate
            {
                // Child ID 0 leaves City on its placeholder; when that changes City's index,
                // City_SelectedIndexChanged resets District, and that resets Zone the same way.
                SetCity(seletedvalue,0);
            });
        }
        //市
        void City_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Captured on the UI thread before the work is queued, as for Province.
            int seletedvalue = City.SelectedValue.TryInt();

            ThreadPool.QueueUserWorkItem(delegate
            {
                SetDist(seletedvalue,0);
            });
        }
        //区
        void District_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Captured on the UI thread before the work is queued, as for Province.
            int seletedvalue = District.SelectedValue.TryInt();

            ThreadPool.QueueUserWorkItem(delegate
            {
                SetZone(seletedvalue,0);
            });

        }

        /// <summary>
        /// 设置省值
        /// </summary>
        private void SetProvince(int provinceid)
        {
            List<Area> listprovince = new List<Area>();

            // Parent ID 0 asks for the province list.
            var result = WSProvider.Singleton.ParamServer.GetChildArea(0);
            if (!result.IsSuccess)
            {
                // On failure the message is shown, and Province keeps its old items and selection.
                ShowMessage(result.Message);
                return;
            }
            listprovince = result.Entity;
            // Get*Value treats this AreaID 0 entry as no choice.
            listprovince.Insert(0, new Area { AreaID = 0, AreaName = "请选择省" });
            InvokeMethod(delegate
            {
                Province.SetEntity(listprovince, "AreaName", "AreaID");
                // Set after binding, so the ID is matched against the new list.
                Province.SelectedValue = provinceid;
            });
        }

        /// <summary>
        /// 设置市制
        /// </summary>
        private void SetCity(int proid,int cityid)
        {
            List<Area> listcity = new List<Area>();

            // For proid 0 or below, no call is made; picking the province placeholder therefore
            // leaves City with only "请选择市".
            if (proid > 0)
            {
                //加载市数据就行
                var result = WSProvider.Singleton.ParamServer.GetChildArea(proid);
                if (!result.IsSuccess)
                {
                    // City keeps its previous list when the call fails.
                    ShowMessage(result.Message);
                    return;
                }

                listcity = result.Entity;
            }
            listcity.Insert(0, new Area { AreaID = 0, AreaName = "请选择市" });
            InvokeMethod(delegate
            {
                // A load for a province that is no longer selected is not shown.
                if (proid != Province.SelectedValue.TryInt()) return;
                City.SetEntity(listcity, "AreaName", "AreaID");
                // cityid is 0 for user-driven loads, which selects the placeholder.
                City.SelectedValue = cityid;
            });
          
        }

        /// <summary>
        /// 设置区
        /// </summary>
        /// <param name="cityid"></param>
        private void SetDist(int cityid,int distid)
        {
            List<Area> listdist = new List<Area>();

            // A city ID of 0 or below skips the service and yields only the placeholder.
            if (cityid > 0)
            {
                var result = WSProvider.Singleton.ParamServer.GetChildArea(cityid);
                if (!result.IsSuccess)
                {
                    ShowMessage(result.Message);
                    return;
                }


                listdist = result.Entity;
            }
            listdist.Insert(0, new Area { AreaID = 0, AreaName = "请选择区" });

            InvokeMethod(delegate
            {

                // For example, a user picks city 5 and then city 6; if the load for 5 finishes
                // last, 5 no longer matches City, so its list is dropped.
                if (cityid != City.SelectedValue.TryInt()) return;
                District.SetEntity(listdist, "AreaName", "AreaID");
                District.SelectedValue = distid;
            });

        }

        /// <summary>
        /// 设置商圈
        /// </summary>
        /// <param name="distid"></param>
        private void SetZone(int distid,int zoneid)
        {
            List<Area> listzone = new List<Area>();

            // A district ID of 0 or below skips the service and yields only the placeholder.
            if (distid > 0)
            {
                var result = WSProvider.Singleton.ParamServer.GetChildArea(distid);
                if (!result.IsSuccess)
                {
                    ShowMessage(result.Message);
                    return;
                }

                listzone = result.Entity;
            }
            listzone.Insert(0, new Area { AreaID = 0, AreaName = "请选择商圈" });

            InvokeMethod(delegate
            {
                // Stale results are dropped here too, by comparing distid with the district box's
                // current value.
                if (distid != District.SelectedValue.TryInt()) return;
                Zone.SetEntity(listzone, "AreaName", "AreaID");
                Zone.SelectedValue = zoneid;
            });

        }
        #endregion

        #region 窗体控件设置

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose(), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Laid out left to right in the 636-wide control: Province at x 0, City at 150, District
        /// at 300 and Zone at 450, 180 wide.
        /// </summary>
        private Base.UC.SkinComboBoxEx Zone;
        private Base.UC.SkinComboBoxEx District;
        private Base.UC.SkinComboBoxEx City;
        private Base.UC.SkinComboBoxEx Province;
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Zone = new ALVOFEN.Base.UC.SkinComboBoxEx();
            this.District = new ALVOFEN.Base.UC.SkinComboBoxEx();
            this.City = new ALVOFEN.Base.UC.SkinComboBoxEx();
            this.Province = new ALVOFEN.Base.UC.SkinComboBoxEx();
            this.SuspendLayout();
            // 
            // Zone
            // 
            this.Zone.BackColor = System.Drawing.Color.Transparent;
            this.Zone.DataSource = null;
            this.Zone.DisplayText = "";
            this.Zone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Zone.Font = new System.Drawing.Font("宋体", 10F);
            this.Zone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Zone.Location = new System.Drawing.Point(450, 0);
            this.Zone.Margin = new System.Windows.Forms.Padding(0);
            this.Zone.MouseBack = null;
            this.Zone.Name = "Zone";
            this.Zone.NormlBack = null;
            this.Zone.Padding = new System.Windows.Forms.Padding(8, 8, 8, 10);
            this.Zone.ReadOnly = false;
            this.Zone.Size = new System.Drawing.Size(180, 38);
            this.Zone.TabIndex = 4;
            // 
            // District
            // 
            this.District.BackColor = System.Drawing.Color.Transparent;
            this.District.DataSource = null;
            this.District.DisplayText = "";
            this.District.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.District.Font = new System.Drawing.Font("宋体", 10F);
            this.District.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.District.Location = new System.Drawing.Point(300, 0);
            this.District.Margin = new System.Windows.Forms.Padding(0);
            this.District.MouseBack = null;
            this.District.Name = "District";
            this.District.NormlBack = null;
            this.District.Padding = new System.Windows.Forms.Padding(8, 8, 8, 10);
            this.District.ReadOnly = false;
            this.District.Size = new System.Drawing.Size(150, 38);
            this.District.TabIndex = 3;
            // 
            // City
            // 
            this.City.BackColor = System.Drawing.Color.Transparent;
            this.City.DataSource = null;
            this.City.DisplayText = "";
            this.City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.City.Font = new System.Drawing.Font("宋体", 10F);
            this.City.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.City.Location = new System.Drawing.Point(150, 0);
            this.City.Margin = new System.Windows.Forms.Padding(0);
            this.City.MouseBack = null;
            this.City.Name = "City";
            this.City.NormlBack = null;
            this.City.Padding = new System.Windows.Forms.Padding(8, 8, 8, 10);
            this.City.ReadOnly = false;
            this.City.Size = new System.Drawing.Size(150, 38);
            this.City.TabIndex = 2;
            // 
            // Province
            // 
            this.Province.BackColor = System.Drawing.Color.Transparent;
            this.Province.DataSource = null;
            this.Province.DisplayText = "";
            this.Province.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Province.Font = new System.Drawing.Font("宋体", 10F);
            this.Province.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Province.Location = new System.Drawing.Point(0, 0);
            this.Province.Margin = new System.Windows.Forms.Padding(0);
            this.Province.MouseBack = null;
            this.Province.Name = "Province";
            this.Province.NormlBack = null;
            this.Province.Padding = new System.Windows.Forms.Padding(8, 8, 8, 10);
            this.Province.ReadOnly = false;
            this.Province.Size = new System.Drawing.Size(150, 38);
            this.Province.TabIndex = 1;
            // 
            // UCZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Zone);
            this.Controls.Add(this.District);
            this.Controls.Add(this.City);
            this.Controls.Add(this.Province);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCZone";
            this.Size = new System.Drawing.Size(636, 40);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
