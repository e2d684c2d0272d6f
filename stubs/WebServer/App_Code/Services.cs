// Web-server stand-in (the product's web server can't be had): the four SOAP services the program calls,
// each answering from the small store in Store.cs. Only the web methods the client code calls are here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class UserService : WebService
{
    [WebMethod]
    public Users UserLogin(string loginname, string password, string ip, bool returntoken, EnumUserTokenType tokentype)
    {
        Users u = Store.Login(loginname, password);
        if (u != null && !returntoken) u.Token = null;
        return u;
    }

    [WebMethod]
    public bool UserLoginOut(UserToken token, EnumUserTokenType tokentype)
    {
        return Store.Run(token, () => Store.Ok(Store.SetToken(token.UserID, "") != null)).Success;
    }

    [WebMethod]
    public SuccessResult<Users> GetBaseInfo(UserToken token, string userid)
    {
        return Store.Run(token, () =>
        {
            Users u = Store.Load<Users>("users").Find(m => m.UserID == userid);
            return u == null ? Store.Fail<Users>("用户不存在") : Store.Ok(u.Open(null));
        });
    }

    /// <summary>Changes one field of the token's user and saves.</summary>
    SuccessResult<int> Update(UserToken token, Action<Users> set)
    {
        return Store.Run(token, () =>
        {
            List<Users> list = Store.Load<Users>("users");
            set(list.Find(m => m.UserID == token.UserID));
            Store.Save("users", list);
            return Store.Ok(1);
        });
    }

    [WebMethod]
    public SuccessResult<int> UpdateRemark(UserToken token, string personalcontent)
    {
        return Update(token, u => u.PersonalContent = personalcontent);
    }

    [WebMethod]
    public SuccessResult<int> UpdateImgPath(UserToken token, string imgpath)
    {
        return Update(token, u => u.ImgPath = imgpath);
    }

    [WebMethod]
    public SuccessResult<string> ChangePwd(string userid, string oldpwd, string newpwd)
    {
        lock (Store.Lock)
        {
            List<Users> list = Store.Load<Users>("users");
            Users u = list.Find(m => m.UserID == userid);
            if (u == null || !string.Equals(u.Password, oldpwd, StringComparison.OrdinalIgnoreCase)) return Store.Fail<string>("原密码错误");
            u.Password = newpwd;
            Store.Save("users", list);
            return Store.Ok(userid);
        }
    }

    [WebMethod]
    public SuccessResult<string> Register(Users user)
    {
        lock (Store.Lock)
        {
            List<Users> list = Store.Load<Users>("users");
            if (string.IsNullOrEmpty(user.LoginName) || string.IsNullOrEmpty(user.Password)) return Store.Fail<string>("用户名和密码不能为空");
            if (list.Exists(m => m.LoginName == user.LoginName)) return Store.Fail<string>("该用户名已被注册");
            // The client sends the plain password here; the store keeps its MD5, as UserLogin sends.
            user.UserID = "U" + (list.Count + 1).ToString("0000");
            user.Password = Store.MD5(user.Password);
            list.Add(user);
            Store.Save("users", list);
            return Store.Ok(user.UserID);
        }
    }

    [WebMethod]
    public SuccessResult<bool> IsCodeVerification(string code)
    {
        lock (Store.Lock) return Store.Ok(Store.Load<Param>("params").Exists(m => m.ParamNo == "VerificationCode" && m.Value == code));
    }

    [WebMethod]
    public SuccessResult<int> CreateShop(UserToken token, Shop shop, ShopStore store, StoreArea area)
    {
        return Store.Run(token, () =>
        {
            if (string.IsNullOrEmpty(shop.ShopName)) return Store.Fail<int>("店铺名称不能为空");
            List<Shop> shops = Store.Load<Shop>("shops");
            List<ShopStore> stores = Store.Load<ShopStore>("stores");
            List<CompanyShop> companies = Store.Load<CompanyShop>("companies");
            List<StoreArea> areas = Store.Load<StoreArea>("storeareas");
            shop.ShopID = token.UserID;
            shops.RemoveAll(m => m.ShopID == shop.ShopID);
            shops.Add(shop);
            store.StoreID = area.StoreID = stores.Select(m => m.StoreID).DefaultIfEmpty().Max() + 1;
            store.CompanyID = area.Companyid = companies.Select(m => m.CompanyID).DefaultIfEmpty().Max() + 1;
            store.ShopID = shop.ShopID;
            store.StoreName = store.ShopName = shop.ShopName;
            stores.Add(store);
            companies.Add(new CompanyShop { CompanyID = store.CompanyID, ShopID = shop.ShopID, StoreID = store.StoreID, StoreName = store.StoreName, CreateDate = DateTime.Now });
            areas.Add(area);
            Store.Save("shops", shops); Store.Save("stores", stores); Store.Save("companies", companies); Store.Save("storeareas", areas);
            return Store.Ok(store.StoreID);
        });
    }
}

[WebService(Namespace = "http://tempuri.org/")]
public class ParamService : WebService
{
    [WebMethod]
    public SuccessResult<string> GetValue(UserToken token, int storeid, string paramno)
    {
        return Store.Run(token, () => Store.Ok(Store.Load<Param>("params").Where(m => m.StoreID == storeid && m.ParamNo == paramno).Select(m => m.Value).FirstOrDefault() ?? string.Empty));
    }

    [WebMethod]
    public SuccessResult<bool> SetValue(UserToken token, int storeid, string paramno, string currentvalue)
    {
        return Store.Run(token, () =>
        {
            List<Param> list = Store.Load<Param>("params");
            list.RemoveAll(m => m.StoreID == storeid && m.ParamNo == paramno);
            list.Add(new Param { StoreID = storeid, ParamNo = paramno, Value = currentvalue });
            Store.Save("params", list);
            return Store.Ok(true);
        });
    }

    [WebMethod]
    public SuccessResult<List<Area>> GetTopArea(UserToken token, int parent)
    {
        return Store.Run(token, () => Store.Ok(Store.Load<Area>("areas").FindAll(m => m.ParentID == parent)));
    }

    [WebMethod]
    public SuccessResult<List<EnumEntity>> GetEnumList(UserToken token, string enumname)
    {
        return Store.Run(token, () =>
        {
            List<EnumEntity> list = Store.Load<EnumEntity>("enums").FindAll(m => m.EnumName == enumname);
            return list.Count == 0 ? Store.Fail<List<EnumEntity>>("枚举不存在：" + enumname) : Store.Ok(list);
        });
    }
}

[WebService(Namespace = "http://tempuri.org/")]
public class InitService : WebService
{
    [WebMethod]
    public SuccessResult<Users> UserLogin(string loginname, string password, string ip)
    {
        Users u = Store.Login(loginname, password);
        return u == null ? Store.Fail<Users>("用户不存在或密码有误！") : Store.Ok(u);
    }

    [WebMethod]
    public SuccessResult<Shop> GetShop(UserToken token)
    {
        return Store.Run(token, () => Store.Ok(Store.Load<Shop>("shops").Find(m => m.ShopID == token.UserID)));
    }

    [WebMethod]
    public SuccessResult<ShopStore> GetShopStore(UserToken token, string shopid)
    {
        return Store.Run(token, () => Store.Ok(Store.Load<ShopStore>("stores").Find(m => m.ShopID == shopid)));
    }

    [WebMethod]
    public SuccessResult<CompanyShop> GetCompanyShop(UserToken token, int storeid)
    {
        return Store.Run(token, () => Store.Ok(Store.Load<CompanyShop>("companies").Find(m => m.StoreID == storeid)));
    }

    [WebMethod]
    public SuccessResult<List<Plugins>> GetPluginsList(UserToken token, string softid)
    {
        return Store.Run(token, () => Store.Ok(Store.Load<Plugins>("plugins").FindAll(m => m.SoftID == softid)));
    }

    [WebMethod]
    public SuccessResult<List<DDTMenus>> GetMenuList(UserToken token)
    {
        return Store.Run(token, () => Store.Ok(Store.Load<DDTMenus>("menus")));
    }

    [WebMethod]
    public SuccessResult<bool> LoginOut(UserToken token)
    {
        return Store.Run(token, () => Store.Ok(Store.SetToken(token.UserID, "") != null));
    }

    [WebMethod]
    public SuccessResult<List<MSMQ>> GetSocketList(UserToken token, string userid, int pageindex, int pagesize)
    {
        return Store.Run(token, () => Store.Ok(Store.Load<MSMQ>("msmq").Where(m => m.ReceiverID == userid).Skip(pageindex * pagesize).Take(pagesize).ToList()));
    }

    /// <summary>Removes the receiver's queued messages that match.</summary>
    SuccessResult<bool> Delete(UserToken token, string receiverid, Predicate<MSMQ> match)
    {
        return Store.Run(token, () =>
        {
            List<MSMQ> list = Store.Load<MSMQ>("msmq");
            int n = list.RemoveAll(m => m.ReceiverID == receiverid && match(m));
            Store.Save("msmq", list);
            return Store.Ok(n > 0);
        });
    }

    [WebMethod]
    public SuccessResult<bool> DeleteSocket(UserToken token, string shopid, int flowid)
    {
        return Delete(token, shopid, m => m.FlowID == flowid);
    }

    [WebMethod]
    public SuccessResult<bool> DeleteSocketBatch(UserToken token, string userid, int[] flowids)
    {
        return Delete(token, userid, m => flowids.Contains(m.FlowID));
    }

    [WebMethod]
    public SuccessResult<List<SoftUpdate>> GetSoftUpdateListByInc(UserToken token, string softid, DateTime? date)
    {
        return Store.Run(token, () => Store.Ok(Store.Load<SoftUpdate>("softupdates").FindAll(m => m.SoftID == softid && (date == null || m.UpdateDate > date))));
    }

    [WebMethod]
    public SuccessResult<int> SaveUserSuggestion(UserToken token, Suggestion suggestion)
    {
        return Store.Run(token, () =>
        {
            List<Suggestion> list = Store.Load<Suggestion>("suggestions");
            suggestion.ID = list.Select(m => m.ID).DefaultIfEmpty().Max() + 1;
            list.Add(suggestion);
            Store.Save("suggestions", list);
            return Store.Ok(suggestion.ID);
        });
    }
}

[WebService(Namespace = "http://tempuri.org/")]
public class DistributeService : WebService
{
    [WebMethod]
    public SuccessResult<PrintTemplate> GetPrintTemplate(UserToken token, int stroeid, string tType, DateTime fileDate)
    {
        return Store.Run(token, () =>
        {
            PrintTemplate t = Store.Load<PrintTemplate>("templates").Find(m => m.StoreId == stroeid.ToString() && m.TType == tType);
            // Only a template newer than the caller's file comes back.
            return t == null ? Store.Fail<PrintTemplate>("模板不存在") : Store.Ok(t.UploadDate > fileDate ? t : null);
        });
    }

    [WebMethod]
    public SuccessResult<bool> SavePrintTemlate(UserToken token, PrintTemplate pTemp)
    {
        return Store.Run(token, () =>
        {
            List<PrintTemplate> list = Store.Load<PrintTemplate>("templates");
            list.RemoveAll(m => m.StoreId == pTemp.StoreId && m.TType == pTemp.TType);
            pTemp.ID = list.Select(m => m.ID).DefaultIfEmpty().Max() + 1;
            pTemp.UploadDate = DateTime.Now;
            list.Add(pTemp);
            Store.Save("templates", list);
            return Store.Ok(true);
        });
    }
}
