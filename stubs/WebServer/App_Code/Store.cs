// Web-server stand-in (the product's web server can't be had): the data types of its SOAP services and
// its small store. Seed data: App_Data/<name>.xml (read-only); what the services change is written to
// $ALVOFEN_STUB_DATA/<name>.xml (default <repo>/stubs/data), which is read first when present.
// Issued login tokens go to tokens.txt there (lines UserID<TAB>Token, the latest line wins).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml.Serialization;

public enum EnumUserTokenType { none = 0, main = 1, GPRSPrint = 2, Report = 3, JXCSoft = 4, VEM = 5, MemAdmin = 6 }
public class UserToken { public string UserID, Token, IP; }
public class SuccessResult { public int ErrorCode; public bool Success; public string Message; }
public class SuccessResult<T> : SuccessResult { public T Data; }
public class Users
{
    public string UserID, LoginName, Password, NickName, RealName, Sex, Idno, PhoneNo, MobileNo, Email, Address, PersonalExplain, ImgPath, PersonalContent, Token;
    public DateTime? Birthday;
    public Users Open(string token) { Users u = (Users)MemberwiseClone(); u.Password = null; u.Token = token; return u; }
}
public class Shop { public string ShopID, ShopNo, ShopName, Linkman, Address, ZipNo, PhoneNo, MobileNo, FaxNo, Email; }
public class ShopStore
{
    public int StoreID; public string StoreName, ShopID, ShopName; public double lat, lon; public DateTime OpenTime, CloseTime;
    public decimal DeliveryAmount, DeliveryCosts; public string DeliverAddress; public int DeliverTime; public string Mobile, Address;
    public int StoreType, CompanyID;
}
public class StoreArea
{
    public int Companyid, StoreID, StoreType, ProvinceID, CityID, AreaID, CentreID; public string DetailAddress, CompleteAddress, ZipCode;
    public decimal lat, lon; public DateTime CreateDate; public string Remark;
}
public class CompanyShop { public int CompanyID; public string ShopID; public int StoreID; public string StoreName; public int CompanyType; public DateTime CreateDate; }
public class Plugins { public string PluginsID, PluginsName, DllName, DownUrl; public int FileSize; public string FileMD5, VersonID, Remark; public int PluginsType; public string SoftID; }
public class DDTMenus { public string MenuID, PrarentMenuID, PluginsID, MenuName; public int MenuLevel; public DateTime CreateTime; public string Remak; public int IsEnabled; }
public class MSMQ { public int FlowID; public string Sender, SenderID, Receiver, ReceiverID; public int MsgType; public string Title, Jason, GroupID; public DateTime CreateDate; }
public class SoftUpdate { public int ID; public string SoftID, VersionID; public DateTime UpdateDate; public string AddFunDescription, ImproveFunDescription, BugRepairDescription; }
public class Suggestion { public int ID, MesType, CompanyID; public string UserID, CompanyName, UserName, ContactInfo, Remark; public DateTime CreateDate; }
public class Area { public int AreaID; public string AreaName; public int ParentID; }
public class EnumEntity { public int ID; public string Name; public string EnumName; }
public class Param { public int StoreID; public string ParamNo, Value; }
public class PrintTemplate { public int ID; public string TName, TType; public byte[] TContent; public string Operator; public DateTime UploadDate; public string StoreId; }
public class SoftVersion { public string SoftID, Token, VersionID, FileName; }

public static class Store
{
    public static readonly object Lock = new object();
    static string Seed { get { return Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data"); } }
    public static string DataDir
    {
        get { return Environment.GetEnvironmentVariable("ALVOFEN_STUB_DATA") ?? Path.GetFullPath(Path.Combine(HttpRuntime.AppDomainAppPath, "..", "data")); }
    }

    public static List<T> Load<T>(string name)
    {
        string f = Path.Combine(DataDir, name + ".xml");
        if (!File.Exists(f)) f = Path.Combine(Seed, name + ".xml");
        if (!File.Exists(f)) return new List<T>();
        using (Stream s = File.OpenRead(f)) return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(s);
    }

    public static void Save<T>(string name, List<T> list)
    {
        Directory.CreateDirectory(DataDir);
        using (Stream s = File.Create(Path.Combine(DataDir, name + ".xml"))) new XmlSerializer(typeof(List<T>)).Serialize(s, list);
    }

    public static string MD5(string s)
    {
        using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(s))).Replace("-", "").ToLower();
    }

    /// <summary>Issues a token for the user (or, with null, ends the login) in tokens.txt.</summary>
    public static string SetToken(string userId, string token)
    {
        Directory.CreateDirectory(DataDir);
        File.AppendAllText(Path.Combine(DataDir, "tokens.txt"), userId + "\t" + token + "\n");
        return token;
    }

    /// <summary>True when the token is the latest one issued for its UserID.</summary>
    public static bool Valid(UserToken t)
    {
        string f = Path.Combine(DataDir, "tokens.txt");
        if (t == null || string.IsNullOrEmpty(t.Token) || !File.Exists(f)) return false;
        string last = File.ReadAllLines(f).LastOrDefault(l => l.StartsWith(t.UserID + "\t"));
        return last != null && last.Substring(t.UserID.Length + 1) == t.Token;
    }

    public static SuccessResult<T> Ok<T>(T data) { return new SuccessResult<T> { Success = true, Data = data }; }
    public static SuccessResult<T> Fail<T>(string msg) { return new SuccessResult<T> { ErrorCode = 1, Message = msg }; }

    /// <summary>Runs a call that needs a valid token, under the store lock.</summary>
    public static SuccessResult<T> Run<T>(UserToken t, Func<SuccessResult<T>> call)
    {
        lock (Lock) return Valid(t) ? call() : Fail<T>("令牌无效，请重新登录");
    }

    /// <summary>Checks login name and the MD5 of the password; on success issues a token.</summary>
    public static Users Login(string loginname, string password)
    {
        lock (Lock)
        {
            Users u = Load<Users>("users").Find(m => m.LoginName == loginname && string.Equals(m.Password, password, StringComparison.OrdinalIgnoreCase));
            return u == null ? null : u.Open(SetToken(u.UserID, Guid.NewGuid().ToString("N")));
        }
    }
}
