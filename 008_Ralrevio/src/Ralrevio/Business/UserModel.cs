/*
 * Holds a user's ID, mail ID, name, origin string and avatar bytes as plain properties with no
 * validation or conversion.
 */
namespace Ralrevio.Business
{
	public class UserModel
	{
		private int _userid;

		public int UserID
		{
			get
			{
				return this._userid;
			}
			set
			{
				this._userid = value;
			}
		}

		private string _usermailid;

		public string UserMailID
		{
			get
			{
				return this._usermailid;
			}
			set
			{
				this._usermailid = value;
			}
		}

		private string _username;

		public string Username
		{
			get
			{
				return this._username;
			}
			set
			{
				this._username = value;
			}
		}

		/// <summary>
		/// The getter and setter pass the array reference itself, so a change to its bytes is seen
		/// by every holder of that reference.
		/// </summary>
		private byte[] _avatar;

		public byte[] Avatar
		{
			get
			{
				return this._avatar;
			}
			set
			{
				this._avatar = value;
			}
		}

		private string _userfrom;

		public string UserFrom
		{
			get
			{
				return this._userfrom;
			}
			set
			{
				this._userfrom = value;
			}
		}

	}
}
