namespace ALTools {
    /// <summary>
    /// Fixed code strings, one per user-interface action. Codes are not unique: pdf10_034 and
    /// pdf10_037 are each shared by more than one action.
    /// </summary>
    public static class BehaviorStatisticsCodes {
        //리본 핸들
        public static readonly string Ribbon_Hand = "pdf10_000";

        //리본 선택
        public static readonly string Ribbon_Select = "pdf10_001";

        //리본 텍스트 수정
        public static readonly string Ribbon_EditText = "pdf10_002";

        //리본 객체 조작
        public static readonly string Ribbon_EditObjects = "pdf10_003";

        //리본 확대
        public static readonly string Ribbon_View_Zoomin = "pdf10_004";

        //리본 축소
        public static readonly string Ribbon_View_Zoomout = "pdf10_005";

        //리본 낱장보기
        public static readonly string Ribbon_View_Single = "pdf10_006";

        //리본 이어보기
        public static readonly string Ribbon_View_Continuours = "pdf10_007";

        //리본 책으로 보기
        public static readonly string Ribbon_View_Facing = "pdf10_008";

        //리본 책으로 이어보기
        public static readonly string Ribbon_View_FacingContinuours = "pdf10_009";

        //리본 전체화면 보기
        public static readonly string Ribbon_View_Fullscreen = "pdf10_010";

        //리본 스냅샷뷰
        public static readonly string Ribbon_View_Snapshot = "pdf10_011";

        //리본 책갈피
        public static readonly string Ribbon_View_Bookmark = "pdf10_012";

        //리본 노트
        public static readonly string Ribbon_Comment_Note = "pdf10_013";

        //리본 텍스트 상자
        public static readonly string Ribbon_Comment_TextBox = "pdf10_014";

        //리본 타자기
        public static readonly string Ribbon_Comment_Typewriter = "pdf10_015";

        //리본 영역 강조
        public static readonly string Ribbon_Comment_AreaHighlight = "pdf10_016";

        //리본 형광펜
        public static readonly string Ribbon_Comment_Highlight = "pdf10_017";

        //리본 밑줄
        public static readonly string Ribbon_Comment_Underlight = "pdf10_018";

        //리본 취소선
        public static readonly string Ribbon_Comment_Squiggly = "pdf10_019";

        //리본 텍스트 삽입
        public static readonly string Ribbon_Comment_InsertText = "pdf10_020";

        //리본 도장
        public static readonly string Ribbon_Comment_Stamps = "pdf10_021";

        //리본 사용자 도장 만들기
        public static readonly string Ribbon_Comment_CreateCustomStamp = "pdf10_022";

        //리본 도장 관리
        public static readonly string Ribbon_Comment_ManageStamps = "pdf10_023";

        //리본 사각형
        public static readonly string Ribbon_Comment_Rectangle = "pdf10_024";

        //리본 원
        public static readonly string Ribbon_Comment_Oval = "pdf10_025";

        //리본 구름 모양
        public static readonly string Ribbon_Comment_Cloud = "pdf10_026";

        //리본 다각형
        public static readonly string Ribbon_Comment_Polygon = "pdf10_027";

        //리본 연결선
        public static readonly string Ribbon_Comment_ConnectedLines = "pdf10_028";

        //리본 선
        public static readonly string Ribbon_Comment_Line = "pdf10_029";

        //리본 화살표
        public static readonly string Ribbon_Comment_Arrow = "pdf10_030";

        //리본 연필
        public static readonly string Ribbon_Comment_Pencil = "pdf10_031";

        //리본 지우개
        public static readonly string Ribbon_Comment_Eraser = "pdf10_032";

        //리본 주석 숨기기, 보이기
        public static readonly string Ribbon_Comment_HideAnnotaions = "pdf10_033";

        //리본 텍스트 추기
        public static readonly string Ribbon_Edit_Addtext = "pdf10_034";

        //리본 이미지 추가
        public static readonly string Ribbon_Edit_Addimage = "pdf10_035";

        //리본 링크
        public static readonly string Ribbon_Edit_Link = "pdf10_036";

        //리본 텍스트 인식
        public static readonly string Ribbon_Edit_OCR = "pdf10_037";

        //리본 굵게(텍스트수정)
        public static readonly string Ribbon_Edit_Blod = "pdf10_038";

        //리본 기울게(텍스트수정)
        public static readonly string Ribbon_Edit_Italic = "pdf10_039";

        //리본 위 첨자(텍스트수정)
        public static readonly string Ribbon_Edit_Superscript = "pdf10_040";

        //리본 아래 첨자(텍스트수정)
        public static readonly string Ribbon_Edit_Subscript = "pdf10_041";

        //리본 글꼴(텍스트수정)
        public static readonly string Ribbon_Edit_Font = "pdf10_042";

        //리본 글자색(텍스트수정)
        public static readonly string Ribbon_Edit_FontColor = "pdf10_043";

        //리본 글자 크기(텍스트수정)
        public static readonly string Ribbon_Edit_FontSize = "pdf10_044";

        //리본 글자크기 증가(텍스트수정)
        public static readonly string Ribbon_Edit_FontSizeInc = "pdf10_045";

        //리본 글꼴크기 감소(텍스트수정)
        public static readonly string Ribbon_Edit_FontSizeRed = "pdf10_046";

        //리본 왼쪽정렬(텍스트수정)
        public static readonly string Ribbon_Edit_AlignLeft = "pdf10_047";

        //리본 오른쪽정렬(텍스트수정)
        public static readonly string Ribbon_Edit_AlignRight = "pdf10_048";

        //리본 가운데정렬(텍스트수정)
        public static readonly string Ribbon_Edit_AlignCenter = "pdf10_049";

        //리본 양쪽정렬(텍스트수정)
        public static readonly string Ribbon_Edit_AlignJustify = "pdf10_050";

        //리본 파일에서 만들기
        public static readonly string Ribbon_Home_FromFile = "pdf10_051";

        //리본 파일 합치기
        public static readonly string Ribbon_Home_CombineFiles = "pdf10_052";

        //리본 텍스트 수정
        public static readonly string Ribbon_Home_Addtext = "pdf10_034";

        //리본 텍스트 인식
        public static readonly string Ribbon_Home_OCR = "pdf10_037";

        //리본 워드로 내보내기
        public static readonly string Ribbon_Home_ToWord = "pdf10_053";

        //리본 한글로 내보내기
        public static readonly string Ribbon_Home_ToHWP = "pdf10_131";

        //리본 한글(hwpx)로 내보내기
        public static readonly string Ribbon_Home_ToHWPX = "pdf10_132";

        //리본 한글 2007문서로 내보내기
        public static readonly string Ribbon_Home_ToHWP2007 = "pdf10_133";

        //리본 엑셀로 내보내기
        public static readonly string Ribbon_Home_ToExcel = "pdf10_054";

        //리본 PPT로 내보내기
        public static readonly string Ribbon_Home_ToPPT = "pdf10_055";

        //리본 EPUB로 내보내기
        public static readonly string Ribbon_Home_ToEpub = "pdf10_056";

        //리본 이미지로 내보내기
        public static readonly string Ribbon_Home_ToImage = "pdf10_057";

        //리본 텍스트로 내보내기
        public static readonly string Ribbon_Home_ToText = "pdf10_058";

        //리본 HTML 내보내기
        public static readonly string Ribbon_Home_ToHTML = "pdf10_059";

        //리본 RTF 내보내기
        public static readonly string Ribbon_Home_ToRTF = "pdf10_060";

        //리본 빈 페이지 삽입
        public static readonly string Ribbon_Page_InsertBlankPage = "pdf10_061";

        //리본 파일에서 삽입
        public static readonly string Ribbon_Page_InsertFromFile = "pdf10_062";

        //리본 페이지 삭제
        public static readonly string Ribbon_Page_Delete = "pdf10_063";

        //리본 자르기
        public static readonly string Ribbon_Page_Crop = "pdf10_064";

        //리본 회전
        public static readonly string Ribbon_Page_Rotate = "pdf10_065";

        //리본 분할
        public static readonly string Ribbon_Page_Split = "pdf10_066";

        //리본 추출
        public static readonly string Ribbon_Page_Extract = "pdf10_067";

        //리본 바꾸기
        public static readonly string Ribbon_Page_Replace = "pdf10_068";

        //리본 워터마크 새로 만들기
        public static readonly string Ribbon_Page_WatermarkNew = "pdf10_069";

        //리본 워터마크 편집하기
        public static readonly string Ribbon_Page_WatermarkUpdate = "pdf10_070";

        //리본 워터마크 제거하기
        public static readonly string Ribbon_Page_WatermarkRemove = "pdf10_071";

        //리본 배경 새로 만들기
        public static readonly string Ribbon_Page_BackgroundNew = "pdf10_072";

        //리본 배경 편집하기
        public static readonly string Ribbon_Page_BackgroundUpdate = "pdf10_073";

        //리본 배경 제거하기
        public static readonly string Ribbon_Page_BackgroundRemove = "pdf10_074";

        //리본 머리글/바닥글 새로 만들기
        public static readonly string Ribbon_Page_HeaderFooterNew = "pdf10_075";

        //리본 머리글/바닥글 편집하기(ALPRO라이센스)
        public static readonly string Ribbon_Page_HeaderFooterUpdate = "pdf10_076";

        //리본 머리글/바닥글 삭제하기
        public static readonly string Ribbon_Page_HeaderFooterRemove = "pdf10_077";

        //리본 Bates 번호 새로 만들기(ALPRO라이센스)
        public static readonly string Ribbon_Page_BatesNumberNew = "pdf10_078";

        //리본 Bates 번호 제거하기(ALPRO라이센스)
        public static readonly string Ribbon_Page_BatesNumberRemove = "pdf10_079";

        //리본 양식 컨픽
        public static readonly string Ribbon_Form_EditForm = "pdf10_080";

        //리본 텍스트
        public static readonly string Ribbon_Form_Text = "pdf10_081";

        //리본 체크박스
        public static readonly string Ribbon_Form_Check = "pdf10_082";

        //리본 라디오버튼
        public static readonly string Ribbon_Form_Radio = "pdf10_083";

        //리본 콤보박스
        public static readonly string Ribbon_Form_Combo = "pdf10_084";

        //리본 리스트박스
        public static readonly string Ribbon_Form_List = "pdf10_085";

        //리본 버튼
        public static readonly string Ribbon_Form_Button = "pdf10_086";

        //리본 전자서명
        public static readonly string Ribbon_Form_DigitalSignature = "pdf10_087";

        //리본 양식 삭제
        public static readonly string Ribbon_Form_Clear = "pdf10_088";

        //리본 양식 가져오기
        public static readonly string Ribbon_Form_Import = "pdf10_089";

        //리본 양식 내보내기
        public static readonly string Ribbon_Form_Export = "pdf10_090";

        //리본  암호 설정
        public static readonly string Ribbon_Protect_Password = "pdf10_091";

        //리본 암호 관리
        public static readonly string Ribbon_Protect_PasswordManagement = "pdf10_092";

        //리본 문서 서명하기
        public static readonly string Ribbon_Protect_SignDocument = "pdf10_093";

        //리본 서명 시트크기로 부착
        public static readonly string Ribbon_Protect_PlaceSignature = "pdf10_094";

        //리본 모든 서명 검증하기
        public static readonly string Ribbon_Protect_ValidateAllSignatures = "pdf10_095";

        //리본 모든 서명 지우기
        public static readonly string Ribbon_Protect_ClearAllSignatures = "pdf10_096";

        //리본 사용자가이드
        public static readonly string Ribbon_Help_UserGuide = "pdf10_097";

        //리본 고객지원센터
        public static readonly string Ribbon_Help_SupportCenter = "pdf10_098";

        //리본 FAQ
        public static readonly string Ribbon_Help_FAQ = "pdf10_099";

        //리본 ALTools 홈페이지
        public static readonly string Ribbon_Help_ALToolsHome = "pdf10_100";

        //리본 회사 홈페이지
        public static readonly string Ribbon_Help_DrariLixHome = "pdf10_101";

        //리본 업데이트 확인
        public static readonly string Ribbon_Help_CheckforUpdates = "pdf10_102";

        //리본 AL PDF Pro 정보
        public static readonly string Ribbon_Help_About = "pdf10_103";

        //리본 Readme
        public static readonly string Ribbon_Help_Readme = "pdf10_104";

        //왼쪽 프레임 - 섬네일
        public static readonly string Left_Thumbnail = "pdf10_105";

        //왼쪽 프레임 - 책갈피
        public static readonly string Left_Bookmark = "pdf10_106";

        //왼쪽 프레임 - 주석
        public static readonly string Left_Annotation = "pdf10_107";

        //왼쪽 프레임 - 검색
        public static readonly string Left_Search = "pdf10_108";

        //오른쪽 프레임 - 주석
        public static readonly string Right_Annotation = "pdf10_109";

        //메뉴 파일
        public static readonly string File_File = "pdf10_110";

        //메뉴 파일정보
        public static readonly string File_Info = "pdf10_111";

        //메뉴 새로 만들기
        public static readonly string File_New = "pdf10_112";

        //메뉴 열기
        public static readonly string File_Open = "pdf10_113";

        //메뉴 저장
        public static readonly string File_Save = "pdf10_114";

        //메뉴 다른 이름으로 저장
        public static readonly string File_SaveAs = "pdf10_115";

        //메뉴 인쇄
        public static readonly string File_Print = "pdf10_116";

        //메뉴 공유
        public static readonly string File_Share = "pdf10_117";

        //메뉴 보안 해제
        public static readonly string File_Optimize = "pdf10_118";

        //메뉴 닫기
        public static readonly string File_Close = "pdf10_119";

        //메뉴 옵션
        public static readonly string File_Options = "pdf10_120";

        //상태창 프로그램 시작
        public static readonly string App_Start = "pdf10_121";

        //상태창 프로그램 종료
        public static readonly string App_Exit = "pdf10_122";

        //상태창 프로그램 크래시
        public static readonly string App_Crash = "pdf10_123";

        //상태창 열기 성공
        public static readonly string FileOpen_Success = "pdf10_124";

        //시작화면 파일열기
        public static readonly string Start_Open = "pdf10_125";

        //시작화면 최근 열기
        public static readonly string Start_OpenRecentFiles = "pdf10_126";

        //시작화면 새로만들기
        public static readonly string Start_Create = "pdf10_127";

        //시작화면 편집하기
        public static readonly string Start_Edit = "pdf10_128";

        //시작화면 합치기
        public static readonly string Start_Combine = "pdf10_129";

        //시작화면 변환하기
        public static readonly string Start_Convert = "pdf10_130";

        //메시지 바 OCR
        public static readonly string MessageBar_OCR = "pdf10_037";
    }
}
