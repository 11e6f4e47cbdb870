<?xml version="1.0" encoding="utf-8"?>
<!-- Local-user report: one table row per pbreports/LocalUser. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes" encoding="utf-8"/>

  <xsl:template match="/pbreports">
    <html>
      <head>
        <title><xsl:value-of select="@ReportFileName"/> - Local Users</title>
        <style>
          body { font-family: sans-serif; font-size: 10pt; }
          table { border-collapse: collapse; }
          th, td { border: 1px solid #999; padding: 2px 4px; text-align: left; }
          th { background: #ddd; }
        </style>
      </head>
      <body>
        <img src="{@ReportImageDir}/logo.png" alt=""/>
        <h1><xsl:value-of select="@ReportFileName"/></h1>
        <h2>Local Users</h2>
        <table>
          <tr>
            <th>Computer</th>
            <th>Local User</th>
            <th>SID</th>
            <th>Domain</th>
            <th>Administrators Member</th>
          </tr>
          <xsl:for-each select="LocalUser">
            <tr>
              <td><xsl:value-of select="Computer"/></td>
              <td><xsl:value-of select="LocalUserName"/></td>
              <td><xsl:value-of select="LocalUserSid"/></td>
              <td><xsl:value-of select="Domain"/></td>
              <td><xsl:value-of select="AdminsGrpMbr"/></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
