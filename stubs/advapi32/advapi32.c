/* Stand-in for Windows' advapi32.dll under Mono: only RevertToSelf, which ddocBasePage calls.
   A process here runs under its own identity, so there is nothing to revert to. */
int RevertToSelf(void)
{
    return 1;
}
