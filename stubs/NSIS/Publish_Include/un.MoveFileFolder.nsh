; un.MoveFileFolder.nsh - stand-in, written for this project, for the header that the published
; installer scripts include for their uninstaller.
; !insertmacro Un.MoveFolder SOURCE DEST MASK moves the files in SOURCE whose names match MASK
; into DEST, making DEST when it is missing; both folders end with a backslash. A file of the
; same name already in DEST is replaced. Subfolders are left where they are.
!ifndef UN_MOVEFILEFOLDER_NSH
!define UN_MOVEFILEFOLDER_NSH

!include "LogicLib.nsh"

!macro Un.MoveFolder SOURCE DEST MASK
  Push $0
  Push $1
  CreateDirectory "${DEST}"
  FindFirst $0 $1 "${SOURCE}${MASK}"
  ${DoWhile} $1 != ""
    ${IfNot} ${FileExists} "${SOURCE}$1\*.*"
      Delete "${DEST}$1"
      Rename "${SOURCE}$1" "${DEST}$1"
    ${EndIf}
    FindNext $0 $1
  ${Loop}
  FindClose $0
  Pop $1
  Pop $0
!macroend

!endif
