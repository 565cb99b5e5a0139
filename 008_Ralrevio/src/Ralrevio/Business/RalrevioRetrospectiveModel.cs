/*
 * Wraps a list of RetrospectiveModel items behind one property that reads and replaces the stored
 * list reference.
 */
using System.Collections.Generic;

namespace Ralrevio.Business
{
	public class RalrevioRetrospectiveModel
	{
		/// <summary>
		/// Stays null until the setter assigns a list, because nothing here creates one.
		/// </summary>
		private List<RetrospectiveModel> _retrospectivemodel;

		public List<RetrospectiveModel> RetrospectiveListModel
		{
			get
			{
				return this._retrospectivemodel;
			}
			set
			{
				this._retrospectivemodel = value;
			}
		}

	}
}
