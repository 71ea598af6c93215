namespace MRXManager.MRXData
{
	/// <summary>
	/// One row of the message inbox; the text fields start empty rather than null.
	/// </summary>
	public class MessageListRecord
	{
        string mszFrom;
        string mszSubject;
        string mszDateTimeStamp;
        string mszStatus;
		
		int mnID;
		int mnMessageID;
		string mszBody;
		
		public MessageListRecord()
		{
			mszFrom =string.Empty;
			mszSubject =string.Empty;
			mszDateTimeStamp =string.Empty;
			mszStatus =string.Empty;
			
			// -1 marks a record that has no database ID yet.
			mnID =-1;
			mnMessageID =-1;
			mszBody = string.Empty;
		}
		
		/// <summary>
		/// From address
		/// </summary>
		public string From 
		{
			get{return mszFrom;}
			set{mszFrom = value;}
		}
		
		/// <summary>
		/// Subject
		/// </summary>
		public string Subject 
		{
			get{return mszSubject;}
			set{mszSubject = value;}
		}
		
		/// <summary>
		/// Date time stamp
		/// </summary>
		public string DateTimeStamp 
		{
			get{return mszDateTimeStamp;}
			set{mszDateTimeStamp = value;}
		}
		
		/// <summary>
		/// Status
		/// </summary>
		public string Status 
		{
			get{return mszStatus;}
			set{mszStatus = value;}
		}
		
		/// <summary>
		/// Database ID
		/// </summary>
		public int ID 
		{
			get{return mnID;}
			set{mnID = value;}
		}
		
		/// <summary>
		/// Message database ID
		/// </summary>
		public int MessageID 
		{
			get{return mnMessageID;}
			set{mnMessageID = value;}
		}
		
		/// <summary>
		/// Body text
		/// </summary>
		public string Body
		{
			get{return mszBody;}
			set{mszBody = value;}
		}		
		
	}
}
