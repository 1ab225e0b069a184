@echo off
rem Builds the WinPE (x86) tree that runs DM.
rem %1 work dir (DeleteMaster.exe, Winpeshl.ini, config.txt), %2 WinPE dir.
rem Needs the Windows ADK with its WinPE add-on.
call "%ProgramFiles(x86)%\Windows Kits\10\Assessment and Deployment Kit\Deployment Tools\DandISetEnv.bat"
if exist "%~2" rmdir /s /q "%~2"
call copype x86 "%~2" || exit /b 1
Dism /Mount-Image /ImageFile:"%~2\media\sources\boot.wim" /Index:1 /MountDir:"%~2\mount" || exit /b 1
mkdir "%~2\mount\DM"
copy /y "%~1\DeleteMaster.exe" "%~2\mount\DM\"
copy /y "%~1\Winpeshl.ini" "%~2\mount\Windows\System32\"
if exist "%~1\config.txt" copy /y "%~1\config.txt" "%~2\mount\DM\"
Dism /Unmount-Image /MountDir:"%~2\mount" /Commit || exit /b 1
