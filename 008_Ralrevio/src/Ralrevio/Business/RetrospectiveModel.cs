/*
 * Holds one retrospective entry as plain data: integer IDs tying it to a project, sprint, status
 * and sync record, a free-text note, and the IDs of the users who created and last modified it.
 * Each property reads or writes its backing field directly with no validation, so any int value is
 * accepted, including zero or a negative number.
 */
namespace Ralrevio.Business
{
	public class RetrospectiveModel
	{
		private int _retrospectid;

		public int RetrospectID
		{
			get
			{
				return this._retrospectid;
			}
			set
			{
				this._retrospectid = value;
			}
		}


		private int _projectid;

		public int ProjectID
		{
			get
			{
				return this._projectid;
			}
			set
			{
				this._projectid = value;
			}
		}

		private int _sprintid;

		public int SprintID
		{
			get
			{
				return this._sprintid;
			}
			set
			{
				this._sprintid = value;
			}
		}

		private int _statusid;

		public int StatusID
		{
			get
			{
				return this._statusid;
			}
			set
			{
				this._statusid = value;
			}
		}

		/// <summary>
		/// Note is the only reference-typed field and stays null until assigned, while the unset
		/// int fields read as 0.
		/// </summary>
		private string _note;

		public string Note
		{
			get
			{
				return this._note;
			}
			set
			{
				this._note = value;
			}
		}

		private int _syncid;

		public int SyncID
		{
			get
			{
				return this._syncid;
			}
			set
			{
				this._syncid = value;
			}
		}

		private int _createdby;

		public int CreatedBy
		{
			get
			{
				return this._createdby;
			}
			set
			{
				this._createdby = value;
			}
		}

		private int _modifiedby;

		public int ModifiedBy
		{
			get
			{
				return this._modifiedby;
			}
			set
			{
				this._modifiedby = value;
			}
		}

	}
}
