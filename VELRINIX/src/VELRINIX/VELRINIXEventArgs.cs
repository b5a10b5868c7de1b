/*
 * Carries up to four numeric values with an event: two long slots and two int slots, which
 * initMemberVariable zeroes before any constructor stores its arguments. The int and long setters
 * share a name but write separate fields, so a value can be read back only through the getter of
 * the matching type.
 */
using System;

using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// Summary description for VELRINIXEventArgs.
	/// </summary>
	public class VELRINIXEventArgs : System.EventArgs, IDisposable
	{
		private long m_llParam1;
		private int m_iParam1;
		private long m_llParam2;
		private int m_iParam2;

		public VELRINIXEventArgs(int iParam1)
		{
			initMemberVariable();
			this.m_iParam1 = iParam1;
		}

		public VELRINIXEventArgs(long llParam1, long llParam2)
		{
			initMemberVariable();
			this.m_llParam1 = llParam1;
			this.m_llParam2 = llParam2;
		}

		public VELRINIXEventArgs()
		{
			initMemberVariable();
		}

		/// <summary>
		/// égópÇ≥ÇÍÇƒÇ¢ÇÈÉäÉ\Å[ÉXÇÉNÉäÅ[ÉìÉAÉbÉvÇµÇ‹Ç∑ÅB
		/// </summary>
		private void uninitMemberVariable()
		{
		}

		public void setParam1(int iParam1)
        {
			this.m_iParam1 = iParam1;
		}

		/// <summary>
		/// A long argument lands here and not in m_iParam1. After setParam1(5L),
		/// getLonglongParam1() returns 5 and getIntParam1() still returns 0, while an int literal
		/// such as setParam1(5) picks the int overload instead.
		/// </summary>
		public void setParam1(long llParam1)
        {
			this.m_llParam1 = llParam1;
		}

        public long getLonglongParam1()
        {
            return (this.m_llParam1);
        }

        public int getIntParam1()
        {
            return (this.m_iParam1);
        }

		public void setParam2(int iParam2)
        {
			this.m_iParam2 = iParam2;
		}

		public void setParam2(long llParam2)
        {
			this.m_llParam2 = llParam2;
		}

        public long getLonglongParam2()
        {
            return (this.m_llParam2);
        }

        public int getIntParam2()
        {
            return (this.m_iParam2);
        }

		private void initMemberVariable()
		{
			this.m_llParam1 = 0;
			this.m_iParam1 = 0;
			this.m_llParam2 = 0;
			this.m_iParam2 = 0;
		}

		protected virtual void Dispose(bool disposing) 
		{ 
			if (disposing) 
			{ 
				this.uninitMemberVariable();
			} 
			return;
		} 

		public void Dispose() 
		{ 
			Dispose(true);
			GC.SuppressFinalize(this); 
		}
	}
}
