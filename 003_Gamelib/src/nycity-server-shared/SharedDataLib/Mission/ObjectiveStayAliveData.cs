namespace SharedDataLib.Mission
{
	public class ObjectiveStayAliveData : ObjectiveBaseData
	{
		public ObjectiveStayAliveData() : base()
		{
		}

		protected override string NodeName
		{
			get
			{
				return "StayAlive";
			}
		}
	}
}
