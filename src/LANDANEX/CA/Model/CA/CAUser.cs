/*
 * Carries one user's account data between the rights services and the data layer. This includes
 * identity, class, state, type, and the two right lists that the function-right services read and
 * write. Except for the constructor, every member is a plain field with a matching get/set
 * property and no validation.
 */
using System;
using System.Collections.Generic;

namespace LANDANEX.CA.Model.CA
{
	/// <summary>
	/// 用户信息类
	/// </summary>
	public class CAUser
	{
		private int userID;
		private int userCLSID;
		private string code;
		private string name;
		private int managerID;
		private string createDate;
		/// <summary>
		/// Stored as decimal. Its existing summary notes that the feature is weakened and defaults
		/// to 1, but nothing in this class assigns that default.
		/// </summary>
		private decimal onlineNum;
		private string organ;
		private string overdueDate;
		private string password;
		private string remark;
		private UserState state;
		private UserType type;
		private string updateDate;
		private string email;
		/// <summary>
		/// Business-type rights and account rights are kept as separate lists. Each list can be
		/// replaced through its setter, including with null.
		/// </summary>
		private List<CAAppRight> appRight;
		private List<CAAccRight> accRight;

		/// <summary>
		/// 用户ID
		/// </summary>
		public int UserID
		{
			get
			{
				return userID;
			}
			set
			{
				userID = value;
			}
		}

		/// <summary>
		/// 用户类别ID
		/// </summary>
		public int UserCLSID
		{
			get
			{
				return userCLSID;
			}
			set
			{
				userCLSID = value;
			}
		}

		/// <summary>
		/// 用户代码
		/// </summary>
		public string Code
		{
			get
			{
				return code;
			}
			set
			{
				code = value;
			}
		}

		/// <summary>
		/// 用户名称
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		/// <summary>
		/// 管理人ID
		/// </summary>
		public int ManagerID
		{
			get
			{
				return managerID;
			}
			set
			{
				managerID = value;
			}
		}

		/// <summary>
		/// 创建时间
		/// </summary>
		public string CreateDate
		{
			get
			{
				return createDate;
			}
			set
			{
				createDate = value;
			}
		}

		/// <summary>
		/// 点数(该功能被弱化，默认1)
		/// </summary>
		public decimal OnlineNum
		{
			get
			{
				return onlineNum;
			}
			set
			{
				onlineNum = value;
			}
		}

		/// <summary>
		/// 机构
		/// </summary>
		public string Organ
		{
			get
			{
				return organ;
			}
			set
			{
				organ = value;
			}
		}

		/// <summary>
		/// 过期日期
		/// </summary>
		public string OverdueDate
		{
			get
			{
				return overdueDate;
			}
			set
			{
				overdueDate = value;
			}
		}

		/// <summary>
		/// 密码
		/// </summary>
		public string Password
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}

		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			get
			{
				return remark;
			}
			set
			{
				remark = value;
			}
		}

		/// <summary>
		/// 用户状态
		/// </summary>
		public UserState State
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
			}
		}

		/// <summary>
		/// 用户类型
		/// </summary>
		public UserType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		/// <summary>
		/// 修改日期
		/// </summary>
		public string UpdateDate
		{
			get
			{
				return updateDate;
			}
			set
			{
				updateDate = value;
			}
		}

		/// <summary>
		/// 电子邮箱
		/// </summary>
		public string Email
		{
			get
			{
				return email;
			}
			set
			{
				email = value;
			}
		}

		/// <summary>
		/// 业务类型权限列表
		/// </summary>
		public List<CAAppRight> AppRight
		{
			get
			{
				return appRight;
			}
			set
			{
				appRight = value;
			}
		}

		/// <summary>
		/// 账务权限列表
		/// </summary>
		public List<CAAccRight> AccRight
		{
			get
			{
				return accRight;
			}
			set
			{
				accRight = value;
			}
		}



		/// <summary>
		/// 构造方法
		/// </summary>
		public CAUser()
		{
			// Both lists start empty, so code reading AppRight or AccRight on a newly built user
			// can add to them or iterate them without a null check. A null appears only if a
			// caller assigns one through a setter.
			this.appRight = new List<CAAppRight>();
			this.accRight = new List<CAAccRight>();
		}
	}
}
