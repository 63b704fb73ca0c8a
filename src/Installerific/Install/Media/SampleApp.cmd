@echo off
echo Sample App is installed and running.
pause
