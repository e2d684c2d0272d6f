/*
 * Reads and writes named parameters held in two SQLite-backed tables: a user table through
 * UserParamInfoDal and a common table through ParamInfoDal. A lookup takes the first row that
 * GetValue returns for a key, maps it to a ParamInfo and returns its currentvalue. When no row
 * exists, it falls back to a caller default or to the enum member's default-value attribute. The
 * init methods seed each table with one row per enum member and leave rows that already exist
 * untouched.
 */
using System;
using System.Data;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.Properties;
using ALVOFEN.Base.Comm;
using ALVOFEN.Utility;

namespace ALVOFEN.Base.Comm
{
	public class GParamHelper
	{
		#region 用户参数表获取自定义参数

		public static string GetUserParm(string flag)
		{
			return GetUserParm(flag, string.Empty);
		}

		/// <summary>
		/// A null flag throws NullReferenceException on ToString; only the first matching row is
		/// read, and def is returned when there is no row or GetEntity yields null.
		/// </summary>
		public static string GetUserParm(string flag, string def)
		{
			ParamInfo model = null;
			DataTable dt = SqliteProvider.Singleton.UserParamInfoDal.GetValue(flag.ToString());
			if (dt.Rows.Count > 0)
			{
				model = SqliteProvider.Singleton.UserParamInfoDal.GetEntity(dt.Rows[0]);
			}
			if (model == null)
			{
				return def;
			}
			return model.currentvalue;
		}

		public static bool UpdateUserParm(string flag, string currentvalue)
		{
			// True when the DAL reports a count above zero; a key with no row gives false and no
			// row is created.
			return SqliteProvider.Singleton.UserParamInfoDal.Update(flag.ToString(), currentvalue) > 0;
		}

		/// <summary>
		/// The key is enums.ToString(), i.e. the member name; with no stored row, the member's
		/// default-value attribute is used, and an empty string when reading that attribute throws.
		/// </summary>
		public static string GetUserParmByEnum(object enums)
		{
			ParamInfo model = null;
			DataTable dt = SqliteProvider.Singleton.UserParamInfoDal.GetValue(enums.ToString());
			if (dt.Rows.Count > 0)
			{
				model = SqliteProvider.Singleton.UserParamInfoDal.GetEntity(dt.Rows[0]);
			}
			if (model == null)
			{
				try
				{
					return EnumUtil.GetDefaultValueAttribute(enums);
				}
				catch
				{
					return string.Empty;
				}
			}
			return model.currentvalue;
		}

		#endregion
		#region 公共通用参数表获取自定义参数
		/// <summary>
		/// 通过系统参数 获取参数值
		/// </summary>
		public static string GetCommParmByEnum(EnumCommParam flag)
		{
			ParamInfo model = null;
			DataTable dt = SqliteProvider.Singleton.ParamInfoDal.GetValue(flag.ToString());
			if (dt.Rows.Count > 0)
			{
				model = SqliteProvider.Singleton.ParamInfoDal.GetEntity(dt.Rows[0]);
			}
			// Unlike GetUserParmByEnum, there is no try here, so a failure while reading the
			// default attribute reaches the caller.
			if (model == null)
			{
				return EnumUtil.GetDefaultValueAttribute(flag);
			}
			return model.currentvalue;
		}
		/// <summary>
		/// 通过系统参数 更新参数值
		/// </summary>
		public static bool UpdateCommParmByEnum(EnumCommParam flag, string currentvalue)
		{
			return SqliteProvider.Singleton.ParamInfoDal.Update(flag.ToString(), currentvalue) > 0;
		}

		public static string GetCommParm(string flag, string def)
		{
			ParamInfo model = null;
			DataTable dt = SqliteProvider.Singleton.ParamInfoDal.GetValue(flag.ToString());
			if (dt.Rows.Count > 0)
			{
				model = SqliteProvider.Singleton.ParamInfoDal.GetEntity(dt.Rows[0]);
			}
			if (model == null)
			{
				return def;
			}
			return model.currentvalue;
		}

		public static bool UpdateCommParm(string flag, string currentvalue)
		{
			return SqliteProvider.Singleton.ParamInfoDal.Update(flag.ToString(), currentvalue) > 0;
		}

		#endregion

		#region 初始化通用参数

		public static void InitCommParm()
		{
			// Each member becomes a row keyed by its name, with both current and default values
			// set from its default-value attribute and its description as the name.
			foreach (EnumCommParam p in Enum.GetValues(typeof(EnumCommParam)))
			{
				var param = new ParamInfo();
				param.paramno = p.ToString();
				param.currentvalue = EnumUtil.GetDefaultValueAttribute(p);
				param.defaultvalue = param.currentvalue;
				param.paramname = EnumUtil.GetDescriptionAttribute(p);
				// Only missing keys are added, so values changed since the first run are kept and
				// repeated calls insert nothing new.
				if (!SqliteProvider.Singleton.ParamInfoDal.Exists(param.paramno))
				{
					SqliteProvider.Singleton.ParamInfoDal.Add(param);
				}
			}
		}

		public static void InitUserParm(Type enumType)
		{
			// enumType must be an enum type, or Enum.GetValues throws ArgumentException.
			foreach (object p in Enum.GetValues(enumType))
			{
				var param = new ParamInfo();
				param.paramno = p.ToString();
				param.currentvalue = EnumUtil.GetDefaultValueAttribute( p);
				param.defaultvalue = param.currentvalue;
				param.paramname = EnumUtil.GetDescriptionAttribute(p);
				if (!SqliteProvider.Singleton.UserParamInfoDal.Exists(param.paramno))
				{
					SqliteProvider.Singleton.UserParamInfoDal.Add(param);
				}
			}
		}

		#endregion
	}
}
