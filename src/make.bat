@echo off
rem Writes the WinPE tree to an ISO image or a bootable USB drive.
rem %1 work dir, %2 WinPE dir, %3 /ISO or /UFD, %4 ISO path or drive, %5 y to skip the format prompt.
call "%ProgramFiles(x86)%\Windows Kits\10\Assessment and Deployment Kit\Deployment Tools\DandISetEnv.bat"
set FORCE=
if /i "%~5"=="y" set FORCE=/F
call MakeWinPEMedia %3 %FORCE% "%~2" "%~4" || exit /b 1
