using System.Windows.Forms;

namespace MART_PDA_CE50
{
	/// <summary>
	/// FileDB에 대한 요약 설명입니다.
	/// </summary>
	class FileDB
	{
		/// <summary>
		/// This class has no fields or methods beyond this empty constructor.
		/// </summary>
		public FileDB()
		{
		}
	}
}
