using System.Windows.Forms;
using System.Reflection;

namespace MART_PDA_CE50
{
 /// <summary>
 /// Process-wide mutable settings with no locking; every screen reads and writes these fields
 /// directly, so a value set on one form is seen by all others.
 /// </summary>
 internal class StaticClass
 {
   // 매장
   public static string cdStore = "";    // 매장코드
   public static string nmStore = "";    // 매장명칭
   public static string pdaNo   = "";    // PDA번호
   
  // 폴더            
   public static string fileDBPath = "";  // Query File Path
   /// <summary>
   /// Directory of the running assembly's first module, computed once at type load; used as the
   /// base folder for local files.
   /// </summary>
   public static string currentPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
   // 네트웍 사용
   public static string network = "";  
   public static string id = "";        //ID
   public static string password = "";  //Password
   public static string loginName = ""; //Login User Name
   // 업무
   public static string empWork = ""; // 사번
   
   public static int alertQty = 1000;  // 알림 출력
   /// <summary>
   /// Only 0 and 1 are listed as valid values.
   /// </summary>
   public static int pdaGubun = 1;     // PDA 종류 0(100053:CP3900:CN51), 1(100108:CE50:SC50L)
   public static int saleGoodsDup = 0; // 매출 시 상품 중복 금지
   public static int saleSign = 0;     // 매출 시 고객정보 미입력/미등록 고객일 경우 SMS 수신동의 서명받기
   public static int saleModify = 0;   // 매출 시 가격 수정 기능 1(사용), 0(사용안함)
   public static int saleMember = 1;
   public static int zeroAllow = 1;    // 매출 시 가격 0 물품 (증정 1, 대체 0)
   public static int prBuyNet  = 0;    // 마감 시 매입/발주 전송 기능 "1"(Net에서 자료 출력), "0"(출력안함)
   /// <summary>
   /// Full update runs when dayOfYear divided by this is whole, so 1 means every day and 7 means
   /// every seventh day; zero would divide by zero.
   /// </summary>
   public static int intervalDayFull = 1; // 마감시 Full Update 주기 (dayOfYear/intervalDayFull)
   public static int orderBuyGoodsAdd = 0; // 발주 시 발주조회에 없는 상품 추가 불가
   public static string conf = "";  // 제품구분
   public static string inputGoodsGrade = "";  // 매출 시 가격 수정 자격 등급
   public static string deviceModel = ""; // CP3900/SC30
   public static bool   upcAEAN13Bool = false;  // UPC와 EAN13을 혼합한 것 
 }
}
