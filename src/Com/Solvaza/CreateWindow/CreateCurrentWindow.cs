/*
 * Rebuilds whichever screen is recorded as the current main display in
 * CMN.GmemCurrentMainDisplayType, which each screen's GetData sets after a successful fetch. For
 * most screens, a RaceChange request builds a new condition from the given race ID. Otherwise the
 * screen's stored GetCurrentCondition result is reused. The resulting builder from GetInstance is
 * handed to the ITotalControl's CreateWindow. The two public refresh paths share the same dispatch
 * and differ only in whether FormBringToFront is called afterwards.
 */
namespace Com.Solvaza.CreateWindow
{
	public class CreateCurrentWindow
	{
		/// <summary>
		/// How the value argument of a refresh is used: as a new race ID, as a horse-pillar page
		/// index, or not at all.
		/// </summary>
		public enum ParamType
		{
			RaceChange,
			TokubetuHorseChange,
			None
		}

		/// <summary>
		/// The control that receives every rebuilt window and, in RefreshWindow, brings the form to
		/// the front.
		/// </summary>
		private Com.Solvaza.TorrelinInterface.ITotalControl mTotalControl;

		public CreateCurrentWindow(Com.Solvaza.TorrelinInterface.ITotalControl control)
		{
			this.mTotalControl = control;
		}

		public void RefreshWindow()
		{
			// With ParamType.None, every branch ignores the value argument and reloads from the
			// stored condition.
			this.RefreshWindow(CreateCurrentWindow.ParamType.None, "");
		}

		/// <summary>
		/// Display types missing from the switch, such as ColumnList, create no window, but the
		/// form is still brought to the front.
		/// </summary>
		public void RefreshWindow(CreateCurrentWindow.ParamType type, string value)
		{
			Com.Solvaza.TorrelinInterface.ICreateWindow cw = null;
			switch (Com.Solvaza.Common.CMN.GmemCurrentMainDisplayType)
			{
			case Com.Solvaza.Common.DisplayType.HorsePillar:
			{
				Com.Solvaza.SearchCondition.HorsePillarSearchCondition horsePillarSearchCondition;
				if (type == CreateCurrentWindow.ParamType.RaceChange)
				{
					horsePillarSearchCondition = new Com.Solvaza.SearchCondition.HorsePillarSearchCondition(value);
				}
				else if (type == CreateCurrentWindow.ParamType.TokubetuHorseChange)
				{
					// GetCurrentCondition returns the stored static condition itself. Setting
					// PageIndex here therefore changes the stored condition before the load runs,
					// and keeps its other fields.
					horsePillarSearchCondition = CreateWindow.CreateHorsePillarWindow.GetCurrentCondition();
					horsePillarSearchCondition.PageIndex = value;
				}
				else
				{
					horsePillarSearchCondition = CreateWindow.CreateHorsePillarWindow.GetCurrentCondition();
				}
				// GetInstance only swaps in the new condition. The fetch happens when the control
				// displays the builder.
				cw = CreateWindow.CreateHorsePillarWindow.GetInstance(horsePillarSearchCondition);
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			case Com.Solvaza.Common.DisplayType.Expect:
			{
				Com.Solvaza.SearchCondition.ExpectSearchCondition expectSearchCondition;
				if (type == CreateCurrentWindow.ParamType.RaceChange)
				{
					expectSearchCondition = new Com.Solvaza.SearchCondition.ExpectSearchCondition(value);
				}
				else
				{
					expectSearchCondition = CreateWindow.CreateExpectWindow.GetCurrentCondition();
				}
				cw = CreateWindow.CreateExpectWindow.GetInstance(expectSearchCondition);
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			case Com.Solvaza.Common.DisplayType.Data:
			{
				Com.Solvaza.SearchCondition.DataSearchCondition dataSearchCondition;
				if (type == CreateCurrentWindow.ParamType.RaceChange)
				{
					dataSearchCondition = new Com.Solvaza.SearchCondition.DataSearchCondition(value);
				}
				else
				{
					dataSearchCondition = CreateWindow.CreateDataWindow.GetCurrentCondition();
				}
				cw = CreateWindow.CreateDataWindow.GetInstance(dataSearchCondition);
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			case Com.Solvaza.Common.DisplayType.Comment:
			{
				Com.Solvaza.SearchCondition.CommentSearchCondition commentSearchCondition;
				if (type == CreateCurrentWindow.ParamType.RaceChange)
				{
					commentSearchCondition = new Com.Solvaza.SearchCondition.CommentSearchCondition(value);
				}
				else
				{
					commentSearchCondition = CreateWindow.CreateCommentWindow.GetCurrentCondition();
				}
				cw = CreateWindow.CreateCommentWindow.GetInstance(commentSearchCondition);
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			case Com.Solvaza.Common.DisplayType.Training:
			{
				Com.Solvaza.SearchCondition.TrainingSearchCondition trainingSearchCondition;
				if (type == CreateCurrentWindow.ParamType.RaceChange)
				{
					trainingSearchCondition = new Com.Solvaza.SearchCondition.TrainingSearchCondition(value);
				}
				else
				{
					trainingSearchCondition = CreateWindow.CreateTrainingWindow.GetCurrentCondition();
				}
				cw = CreateWindow.CreateTrainingWindow.GetInstance(trainingSearchCondition);
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			case Com.Solvaza.Common.DisplayType.Odd:
			{
				// The odds screen always starts from its stored condition. On RaceChange only the
				// RaceID of that shared object is replaced, so its other settings carry over to
				// the new race.
				Com.Solvaza.SearchCondition.OddSearchCondition currentCondition = CreateWindow.CreateOddWindow.GetCurrentCondition();
				if (type == CreateCurrentWindow.ParamType.RaceChange)
				{
					currentCondition.RaceID = value;
				}
				cw = CreateWindow.CreateOddWindow.GetInstance(currentCondition);
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			case Com.Solvaza.Common.DisplayType.TopPage:
				// The top, past-race and this-week screens ignore type and value and always reload
				// with their stored condition.
				cw = CreateWindow.CreateTopWindow.GetInstance(CreateWindow.CreateTopWindow.GetCurrentCondition());
				this.mTotalControl.CreateWindow(cw);
				break;
			case Com.Solvaza.Common.DisplayType.PastRace:
				cw = CreateWindow.CreatePastRaceWindow.GetInstance(CreateWindow.CreatePastRaceWindow.GetCurrentCondition());
				this.mTotalControl.CreateWindow(cw);
				break;
			case Com.Solvaza.Common.DisplayType.ThisWeekRace:
				cw = CreateWindow.CreateThisWeekRaceWindow.GetInstance(CreateWindow.CreateThisWeekRaceWindow.GetCurrentCondition());
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			// This runs after the switch, so it also runs when no case matched.
			this.mTotalControl.FormBringToFront(default(string));
		}

		/// <summary>
		/// Same dispatch as RefreshWindow(type, value), including the in-place changes to stored
		/// horse-pillar and odds conditions, but the form is not brought to the front.
		/// </summary>
		public void RefreshWindowNotBringToFront(CreateCurrentWindow.ParamType type, string value)
		{
			Com.Solvaza.TorrelinInterface.ICreateWindow cw = null;
			switch (Com.Solvaza.Common.CMN.GmemCurrentMainDisplayType)
			{
			case Com.Solvaza.Common.DisplayType.HorsePillar:
			{
				Com.Solvaza.SearchCondition.HorsePillarSearchCondition horsePillarSearchCondition;
				if (type == CreateCurrentWindow.ParamType.RaceChange)
				{
					horsePillarSearchCondition = new Com.Solvaza.SearchCondition.HorsePillarSearchCondition(value);
				}
				else if (type == CreateCurrentWindow.ParamType.TokubetuHorseChange)
				{
					horsePillarSearchCondition = CreateWindow.CreateHorsePillarWindow.GetCurrentCondition();
					horsePillarSearchCondition.PageIndex = value;
				}
				else
				{
					horsePillarSearchCondition = CreateWindow.CreateHorsePillarWindow.GetCurrentCondition();
				}
				cw = CreateWindow.CreateHorsePillarWindow.GetInstance(horsePillarSearchCondition);
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			case Com.Solvaza.Common.DisplayType.Expect:
			{
				Com.Solvaza.SearchCondition.ExpectSearchCondition expectSearchCondition;
				if (type == CreateCurrentWindow.ParamType.RaceChange)
				{
					expectSearchCondition = new Com.Solvaza.SearchCondition.ExpectSearchCondition(value);
				}
				else
				{
					expectSearchCondition = CreateWindow.CreateExpectWindow.GetCurrentCondition();
				}
				cw = CreateWindow.CreateExpectWindow.GetInstance(expectSearchCondition);
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			case Com.Solvaza.Common.DisplayType.Data:
			{
				Com.Solvaza.SearchCondition.DataSearchCondition dataSearchCondition;
				if (type == CreateCurrentWindow.ParamType.RaceChange)
				{
					dataSearchCondition = new Com.Solvaza.SearchCondition.DataSearchCondition(value);
				}
				else
				{
					dataSearchCondition = CreateWindow.CreateDataWindow.GetCurrentCondition();
				}
				cw = CreateWindow.CreateDataWindow.GetInstance(dataSearchCondition);
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			case Com.Solvaza.Common.DisplayType.Comment:
			{
				Com.Solvaza.SearchCondition.CommentSearchCondition commentSearchCondition;
				if (type == CreateCurrentWindow.ParamType.RaceChange)
				{
					commentSearchCondition = new Com.Solvaza.SearchCondition.CommentSearchCondition(value);
				}
				else
				{
					commentSearchCondition = CreateWindow.CreateCommentWindow.GetCurrentCondition();
				}
				cw = CreateWindow.CreateCommentWindow.GetInstance(commentSearchCondition);
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			case Com.Solvaza.Common.DisplayType.Training:
			{
				Com.Solvaza.SearchCondition.TrainingSearchCondition trainingSearchCondition;
				if (type == CreateCurrentWindow.ParamType.RaceChange)
				{
					trainingSearchCondition = new Com.Solvaza.SearchCondition.TrainingSearchCondition(value);
				}
				else
				{
					trainingSearchCondition = CreateWindow.CreateTrainingWindow.GetCurrentCondition();
				}
				cw = CreateWindow.CreateTrainingWindow.GetInstance(trainingSearchCondition);
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			case Com.Solvaza.Common.DisplayType.Odd:
			{
				Com.Solvaza.SearchCondition.OddSearchCondition currentCondition = CreateWindow.CreateOddWindow.GetCurrentCondition();
				if (type == CreateCurrentWindow.ParamType.RaceChange)
				{
					currentCondition.RaceID = value;
				}
				cw = CreateWindow.CreateOddWindow.GetInstance(currentCondition);
				this.mTotalControl.CreateWindow(cw);
				break;
			}
			case Com.Solvaza.Common.DisplayType.TopPage:
				cw = CreateWindow.CreateTopWindow.GetInstance(CreateWindow.CreateTopWindow.GetCurrentCondition());
				this.mTotalControl.CreateWindow(cw);
				break;
			case Com.Solvaza.Common.DisplayType.PastRace:
				cw = CreateWindow.CreatePastRaceWindow.GetInstance(CreateWindow.CreatePastRaceWindow.GetCurrentCondition());
				this.mTotalControl.CreateWindow(cw);
				break;
			case Com.Solvaza.Common.DisplayType.ThisWeekRace:
				cw = CreateWindow.CreateThisWeekRaceWindow.GetInstance(CreateWindow.CreateThisWeekRaceWindow.GetCurrentCondition());
				this.mTotalControl.CreateWindow(cw);
				break;
			}
		}
	}
}
